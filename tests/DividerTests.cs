/*
 * Checks that a divider's base and expanded heights depend on an int stored at block + 4, which is
 * 36 bytes before the divider.
 */
using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class DividerTests
    {
        [Theory]
        [InlineData(0, 27, 11)]
        [InlineData(1, 4, 42)]
        public void HeightsFollowTheFlagBeforeTheBridge(int flag, int baseHeight, int expandedHeight)
        {
            using NativeMemory memory = new NativeMemory();
            byte* block = memory.Alloc(40 + sizeof(Unmanaged.Divider));
            Unmanaged.Divider* divider = (Unmanaged.Divider*)(block + 40);
            *(int*)(block + 4) = flag;
            // The expected pairs come from the InlineData: flag 0 gives 27 and 11, and flag 1
            // gives 4 and 42.
            Assert.Equal((baseHeight, expandedHeight), (Module1.GetDividerBaseHeight(divider), Module1.GetDividerExpandedHeight(divider)));
        }
    }
}
