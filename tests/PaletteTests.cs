using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class PaletteTests
    {
        private const int AllStyleFlags = 0x100 | 0x200 | 0x800 | 0x1000 | 0x8000 | 0x10000;

        [Theory]
        [InlineData(0x100)]
        [InlineData(0x200)]
        [InlineData(0x800)]
        [InlineData(0x1000)]
        [InlineData(0x8000)]
        [InlineData(0x10000)]
        public void EachWindowStyleFlagTestsOnlyItsOwnBit(int flag)
        {
            using NativeMemory memory = new NativeMemory();
            Framework.Palette* palette = (Framework.Palette*)memory.Alloc(3840);
            int* style = (int*)((byte*)palette + 3212);
            *style = flag;
            Assert.Equal(flag, StyleFlags(palette));
            *style = ~flag;
            Assert.Equal(AllStyleFlags & ~flag, StyleFlags(palette));
        }

        [Theory]
        [InlineData((byte)0, false)]
        [InlineData((byte)1, true)]
        public void PaletteFlagIsItsOwnByte(byte value, bool expected)
        {
            using NativeMemory memory = new NativeMemory();
            byte* palette = memory.Alloc(3840);
            palette[3832] = 0xFF;
            palette[3833] = value;
            palette[3834] = 0xFF;
            Assert.Equal(expected, Module1.IsPaletteFlagSet((Framework.Palette*)palette));
        }

        private static int StyleFlags(Framework.Palette* palette)
        {
            Framework.Palette.WindowStyle* style = Module1.GetPaletteWindowStyle(palette);
            return (Module1.HasWindowStyleBit256(style) ? 0x100 : 0)
                | (Module1.HasWindowStyleBit512(style) ? 0x200 : 0)
                | (Module1.HasCollapsibleStyle(style) ? 0x800 : 0)
                | (Module1.HasWindowStyleBit4096(style) ? 0x1000 : 0)
                | (Module1.HasWindowStyleBit32768(style) ? 0x8000 : 0)
                | (Module1.HasWindowStyleBit65536(style) ? 0x10000 : 0);
        }
    }
}
