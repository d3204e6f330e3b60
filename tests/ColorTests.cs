using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class ColorTests
    {
        [Fact]
        public void ColorChannelsAreRedGreenBlueAlphaInByteOrder()
        {
            byte* bytes = stackalloc byte[] { 0x11, 0x22, 0x33, 0x44 };
            Utility.Color* color = (Utility.Color*)bytes;
            Assert.Equal(new byte[] { 0x11, 0x22, 0x33, 0x44 },
                new[] { Module1.GetColorRed(color), Module1.GetColorGreen(color), Module1.GetColorBlue(color), Module1.GetColorAlpha(color) });
        }

        [Theory]
        [InlineData("SplitArgbChannels")]
        [InlineData("SplitArgbChannels2")]
        [InlineData("SplitArgbComponents")]
        [InlineData("SplitColorChannels")]
        public void SplitTakesAlphaRedGreenBlueFromTheHighByteDown(string function)
        {
            const uint pixel = 0xF0A1B2C3;
            uint a = 0, r = 0, g = 0, b = 0;
            switch (function)
            {
                case "SplitArgbChannels":
                    Module1.SplitArgbChannels(pixel, &a, &r, &g, &b);
                    break;
                case "SplitArgbChannels2":
                    Module1.SplitArgbChannels2(pixel, &a, &r, &g, &b);
                    break;
                case "SplitArgbComponents":
                    Module1.SplitArgbComponents(pixel, &a, &r, &g, &b);
                    break;
                default:
                    Module1.SplitColorChannels(pixel, &a, &r, &g, &b);
                    break;
            }
            Assert.Equal((0xF0u, 0xA1u, 0xB2u, 0xC3u), (a, r, g, b));
        }

        [Fact]
        public void PaletteColorPacksItsColorBytesAsArgb()
        {
            using NativeMemory memory = new NativeMemory();
            byte* palette = memory.Alloc(3840);
            palette[3834] = 0x10;
            palette[3835] = 0x20;
            palette[3836] = 0x30;
            palette[3837] = 0x40;
            Assert.Equal(0x40102030u, Module1.GetPaletteColor((Unmanaged.Palette*)palette));
        }

        [Fact]
        public void IndicatorColorsGoToTheirOwnFields()
        {
            using NativeMemory memory = new NativeMemory();
            Framework.ColorIndicator* indicator = memory.Alloc<Framework.ColorIndicator>();
            uint primary = 0xFF112233;
            uint secondary = 0x80445566;
            Module1.SetColorIndicatorPrimary(indicator, &primary);
            Assert.Equal((primary, 0u), (indicator->mPrimaryColor, indicator->mSecondaryColor));
            Module1.SetColorIndicatorSecondary(indicator, &secondary);
            Assert.Equal((primary, secondary), (indicator->mPrimaryColor, indicator->mSecondaryColor));
        }
    }
}
