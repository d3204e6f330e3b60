using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class LabelTests
    {
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        public void EachAlignmentFlagTestsOnlyItsOwnBit(int bit)
        {
            int alignment = 1 << bit;
            Assert.Equal(alignment, AlignmentFlags((Utility.TextAlignment*)&alignment));
            alignment = ~(1 << bit);
            Assert.Equal(0x3F & alignment, AlignmentFlags((Utility.TextAlignment*)&alignment));
        }

        private static int AlignmentFlags(Utility.TextAlignment* alignment)
        {
            return (Module1.IsAlignedLeft(alignment) ? 1 : 0)
                | (Module1.HasAlignFlagBit1(alignment) ? 2 : 0)
                | (Module1.HasAlignFlagBit2(alignment) ? 4 : 0)
                | (Module1.HasAlignFlagBit3(alignment) ? 8 : 0)
                | (Module1.HasAlignFlagBit4(alignment) ? 16 : 0)
                | (Module1.TestAlignmentBit5(alignment) ? 32 : 0);
        }
    }
}
