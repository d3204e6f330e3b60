using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class SmokeTests
    {
        [Fact]
        public void Loads()
        {
            Cyrofen.Painter.Utility.NativeLong value = default;
            Assert.Equal(0, Module1.fat(&value));
        }
    }
}
