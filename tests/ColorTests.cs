/*
 * Checks that all four ARGB splitters give the same result: alpha from the top byte, then red,
 * green and blue down to the lowest byte.
 */
using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class ColorTests
    {
        [Theory]
        [InlineData("SplitArgbChannels")]
        [InlineData("SplitArgbChannels2")]
        [InlineData("SplitArgbComponents")]
        [InlineData("SplitColorChannels")]
        public void SplitTakesAlphaRedGreenBlueFromTheHighByteDown(string function)
        {
            // Every byte of the pixel differs, so a swapped or shifted channel fails the tuple
            // comparison: 0xF0A1B2C3 must give alpha 0xF0, red 0xA1, green 0xB2 and blue 0xC3.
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
                // The default branch serves SplitColorChannels, the only other name in the
                // InlineData.
                default:
                    Module1.SplitColorChannels(pixel, &a, &r, &g, &b);
                    break;
            }
            Assert.Equal((0xF0u, 0xA1u, 0xB2u, 0xC3u), (a, r, g, b));
        }
    }
}
