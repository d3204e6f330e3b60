using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class DividerTests
    {
        [Fact]
        public void DividerReadsItsStyleStrokeWidthAndOrientation()
        {
            using NativeMemory memory = new NativeMemory();
            Framework.Divider* divider = memory.Alloc<Framework.Divider>();
            *(int*)((byte*)divider + 3152) = (int)Framework.Divider.OrientationType.Right;
            *(int*)((byte*)divider + 3156) = (int)Framework.Divider.StyleType.Regular;
            *(float*)((byte*)divider + 3160) = 1.5f;
            Assert.Equal(Framework.Divider.StyleType.Regular, Module1.GetDividerStyle(divider));
            Assert.Equal(1.5f, Module1.GetDividerLayoutSize(divider));
            Assert.Equal(Framework.Divider.OrientationType.Right, Module1.GetDividerOrientation(divider));
        }

        [Theory]
        [InlineData(0, 27, 11)]
        [InlineData(1, 4, 42)]
        public void HeightsFollowTheFlagBeforeTheBridge(int flag, int baseHeight, int expandedHeight)
        {
            using NativeMemory memory = new NativeMemory();
            byte* block = memory.Alloc(40 + sizeof(Unmanaged.Divider));
            Unmanaged.Divider* divider = (Unmanaged.Divider*)(block + 40);
            *(int*)(block + 4) = flag;
            Assert.Equal((baseHeight, expandedHeight), (Module1.GetDividerBaseHeight(divider), Module1.GetDividerExpandedHeight(divider)));
        }
    }
}
