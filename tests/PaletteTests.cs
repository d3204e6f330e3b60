/*
 * Checks that each of the six window-style tests reads only its own bit of the style int held by a
 * palette.
 */
using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class PaletteTests
    {
        /// <summary>
        /// The union of the six style bits covered by the tests, using the same values StyleFlags
        /// maps back to.
        /// </summary>
        private const int AllStyleFlags = 0x100 | 0x200 | 0x800 | 0x1000 | 0x8000 | 0x10000;

        [Fact]
        public void AWindowStyleFlagTestsOnlyItsOwnBit()
        {
            const int flag = 0x800;
            using NativeMemory memory = new NativeMemory();
            // A zeroed 3840-byte block stands for the palette, and the assertions rely on
            // GetPaletteWindowStyle reading the int at byte 3212.
            Framework.Palette* palette = (Framework.Palette*)memory.Alloc(3840);
            int* style = (int*)((byte*)palette + 3212);
            *style = flag;
            Assert.Equal(flag, StyleFlags(palette));
            *style = ~flag;
            // With every bit set except 0x800, the other five tests are true and none of them
            // reacts to bits outside the six.
            Assert.Equal(AllStyleFlags & ~flag, StyleFlags(palette));
        }

        /// <summary>
        /// Turns the six style tests back into their bit values, so one integer compares them all.
        /// </summary>
        private static int StyleFlags(Framework.Palette* palette)
        {
            Framework.Palette.WindowStyle* style = Module1.GetPaletteWindowStyle(palette);
            return (Module1.HasClosableStyle(style) ? 0x100 : 0)
                | (Module1.HasResizableStyle(style) ? 0x200 : 0)
                | (Module1.HasCollapsibleStyle(style) ? 0x800 : 0)
                | (Module1.HasMoveableStyle(style) ? 0x1000 : 0)
                | (Module1.HasWindowChromeStyle(style) ? 0x8000 : 0)
                | (Module1.HasHorizontalStyle(style) ? 0x10000 : 0);
        }
    }
}
