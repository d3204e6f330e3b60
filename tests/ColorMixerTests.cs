/*
 * Checks that the three colour-mixer hit tests store the mouse x as given and the mouse y measured
 * from the bottom of the control.
 */
using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class ColorMixerTests
    {
        [Fact]
        public void MouseReachesTheMixerWithYCountedFromTheBottom()
        {
            using NativeMemory memory = new NativeMemory();
            Unmanaged.ColorMixer* mixer = memory.Alloc<Unmanaged.ColorMixer>();
            // The control type is read over the same memory as the mixer, so its mouse fields show
            // what the hit tests wrote.
            ColorMixerControl* control = (ColorMixerControl*)mixer;
            ((Utility.NativeLong*)((byte*)mixer + 104))->mValue = 100;

            // The long at byte 104 is 100, so y = 30 becomes 100 - 30 = 70; the next two calls
            // give 100 - 40 = 60 and 100 - 100 = 0.
            Assert.True(Module1.HitTestColorMixerPrimary(mixer, 10, 30, 0));
            Assert.Equal(10, control->mMouseX);
            Assert.Equal(70, control->mMouseY);

            Assert.True(Module1.HitTestColorMixerTertiary(mixer, 12, 40, 0));
            Assert.Equal(60, control->mMouseY);
            Assert.True(Module1.HitTestColorMixerSecondary(mixer, 12, 100, 0));
            Assert.Equal(0, control->mMouseY);
        }
    }
}
