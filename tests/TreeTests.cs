using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class TreeTests
    {
        private static readonly string[] sKeys = { "delta", "alpha", "charlie", "bravo", "a key longer than sixteen bytes" };

        [Fact]
        public void InsertedKeysAreFoundWithTheirValues()
        {
            using NativeMemory memory = new NativeMemory();
            std.StringTreeBase* tree = NewTree(memory, sKeys);
            try
            {
                Assert.Equal((uint)sKeys.Length, tree->__mysize);
                foreach (string key in sKeys)
                {
                    std.StringTreeNode._Node* node = LowerBound(memory, tree, key);
                    Assert.Equal(key, NativeMemory.Read(&node->__myval.first));
                    Assert.Equal(key.ToUpperInvariant(), NativeMemory.Read(&node->__myval.second));
                }
            }
            finally
            {
                Module1.DestroyStringContainerHolder((std.StringContainerHolder*)tree);
            }
        }

        [Theory]
        [InlineData("b", "bravo")]
        [InlineData("", "a key longer than sixteen bytes")]
        [InlineData("echo", null)]
        public void LowerBoundIsTheFirstKeyNotLessOrTheHead(string probe, string expected)
        {
            using NativeMemory memory = new NativeMemory();
            std.StringTreeBase* tree = NewTree(memory, sKeys);
            try
            {
                std.StringTreeNode._Node* node = LowerBound(memory, tree, probe);
                Assert.Equal(expected, node == tree->__myhead ? null : NativeMemory.Read(&node->__myval.first));
            }
            finally
            {
                Module1.DestroyStringContainerHolder((std.StringContainerHolder*)tree);
            }
        }

        [Fact]
        public void InsertingAPresentKeyGivesTheNodeThatHasIt()
        {
            using NativeMemory memory = new NativeMemory();
            std.StringTreeBase* tree = NewTree(memory, "alpha", "bravo");
            try
            {
                std.StringTreeNode._Node* present = LowerBound(memory, tree, "alpha");
                Assert.True(Insert(memory, tree, "alpha", "other") == present);
                Assert.Equal(2u, tree->__mysize);
                Assert.Equal("ALPHA", NativeMemory.Read(&present->__myval.second));
            }
            finally
            {
                Module1.DestroyStringContainerHolder((std.StringContainerHolder*)tree);
            }
        }

        [Fact]
        public void DestroyingTheTreeFreesEveryNodeAndEmptiesIt()
        {
            using NativeMemory memory = new NativeMemory();
            std.StringTreeBase* tree = NewTree(memory, sKeys);
            Module1.DestroyStringContainerHolder((std.StringContainerHolder*)tree);
            Assert.True(tree->__myhead == null);
            Assert.Equal(0u, tree->__mysize);
        }

        private static std.StringTreeBase* NewTree(NativeMemory memory, params string[] keys)
        {
            std.StringTreeBase* tree = memory.Alloc<std.StringTreeBase>();
            std.StringTreeNode._Node* head = Module1.AllocateStringTreeNode(null, 1u);
            head->__left = head;
            head->__parent = head;
            head->__right = head;
            head->__color = 1;
            head->__isnil = 1;
            tree->__myhead = head;
            foreach (string key in keys)
            {
                Insert(memory, tree, key, key.ToUpperInvariant());
            }
            return tree;
        }

        private static std.StringTreeNode._Node* Insert(NativeMemory memory, std.StringTreeBase* tree, string key, string value)
        {
            std.StringNodeValue* pair = memory.Alloc<std.StringNodeValue>();
            memory.Narrow(key, &pair->first);
            memory.Narrow(value, &pair->second);
            std.StringHeadHandle result = default;
            Module1.InsertHeAt(tree, &result, default, pair);
            return result.__pnode;
        }

        private static std.StringTreeNode._Node* LowerBound(NativeMemory memory, std.StringTreeBase* tree, string key)
        {
            std.StringHeadHandle result = default;
            Module1.ConstructStringFromKey(tree, &result, memory.Narrow(key));
            return result.__pnode;
        }
    }
}
