/*
 * Checks that each of the six alignment tests reads only its own bit of the alignment value.
 */
using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class LabelTests
    {
        [Fact]
        public void AnAlignmentFlagTestsOnlyItsOwnBit()
        {
            int alignment = 1 << 3;
            Assert.Equal(alignment, AlignmentFlags((Utility.TextAlignment*)&alignment));
            // With every bit set except bit 3, the other five tests are all true, so the mask is
            // 0x3F & ~8 = 0x37.
            alignment = ~(1 << 3);
            Assert.Equal(0x3F & alignment, AlignmentFlags((Utility.TextAlignment*)&alignment));
        }

        /// <summary>
        /// Packs the six tests into bits 0 to 5, so a single assertion compares all of them at
        /// once.
        /// </summary>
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
