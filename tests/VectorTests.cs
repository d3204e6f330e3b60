/*
 * Checks the vector growth rule and the range copy helper.
 */
using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class VectorTests
    {
        /// <summary>
        /// A capacity of 8 grows by half to 12 when 9 is asked for, but asking for 20 gives 20; at
        /// 0x3FFFFFFF the result is the requested 5.
        /// </summary>
        [Theory]
        [InlineData(8, 9, 12)]
        [InlineData(8, 20, 20)]
        [InlineData(0x3FFFFFFF, 5, 5)]
        public void GrowthAddsHalfTheCapacityUnlessMoreIsAskedOrMaxSizeIsReached(int capacity, int count, int expected)
        {
            // The three ints stand for the start, the end of the elements and the end of the
            // storage. The first two are equal, so the vector is empty, and the storage spans
            // capacity * 4 bytes.
            int* vector = stackalloc int[3];
            vector[0] = 0x10000;
            vector[1] = vector[0];
            // unchecked lets the sum wrap in the 0x3FFFFFFF case instead of throwing under a
            // checked build.
            vector[2] = unchecked(vector[0] + capacity * 4);
            Assert.Equal((uint)expected, Module1.CalculateVectorGrowth((IntVector*)vector, (uint)count));
        }

        [Fact]
        public void CopyRangeCopiesTheElementsAndReturnsTheEndOfTheCopy()
        {
            int[] source = { 7, 8, 9, 10 };
            int[] target = new int[6];
            fixed (int* from = source, to = target)
            {
                // Three elements are copied to target + 1, and the returned pointer is one past
                // the last copied element, to + 4. The fourth source element and the other target
                // slots are left untouched.
                Assert.True(Module1.CopyVectorRange(from, from + 3, to + 1) == to + 4);
            }
            Assert.Equal(new[] { 0, 7, 8, 9, 0, 0 }, target);
        }
    }
}
