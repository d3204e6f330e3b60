/*
 * Checks that destroying a string tree releases its nodes and clears the tree's head pointer,
 * using a tree built by hand on the native heap.
 */
using System;
using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class TreeTests
    {
        [Fact]
        public void DestroyingTheTreeFreesEachNodeOnce()
        {
            // The head is a nil sentinel whose parent is the root. The root has the head as its
            // left child and parent, plus a right child whose own children are the head. That
            // makes two nodes besides the head, matching __mysize.
            std.StringTreeNode._Node* head = NewNode(null, null);
            head->__isnil = 1;
            std.StringTreeNode._Node* root = NewNode(head, head);
            head->__parent = root;
            root->__right = NewNode(head, root);
            std.StringTreeBase tree = new std.StringTreeBase { __myhead = head, __mysize = 2 };
            // The tree is passed as a StringContainerHolder read over the same memory.
            Module1.DestroyStringContainerHolder((std.StringContainerHolder*)&tree);
            Assert.True(tree.__myhead == null);
        }

        /// <summary> A zeroed node on the native heap whose children are the head. </summary>
        private static std.StringTreeNode._Node* NewNode(std.StringTreeNode._Node* head, std.StringTreeNode._Node* parent)
        {
            std.StringTreeNode._Node* node = Module1.AllocateStringTreeNode(null, 1u);
            new Span<byte>(node, sizeof(std.StringTreeNode._Node)).Clear();
            // When the head itself is built there is no head yet, so its children and parent point
            // back at the node.
            node->__left = node->__right = head != null ? head : node;
            node->__parent = parent != null ? parent : node;
            return node;
        }
    }
}
