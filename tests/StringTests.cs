/*
 * Checks the module's std string helpers: comparison and equality of wide strings, unsigned byte
 * comparison, narrow-string ordering, and forward and reverse searches that return uint.MaxValue
 * when nothing is found.
 */
using System;
using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class StringTests
    {
        /// <summary>
        /// "caption" has 7 characters and is stored inline, while "captions" has 8 and is stored in
        /// its own block, so the second case compares the two forms. A string that is a prefix of
        /// another sorts first.
        /// </summary>
        [Theory]
        [InlineData("caption", "caption", 0)]
        [InlineData("caption", "captions", -1)]
        public void WideStringsCompareByCharacters(string left, string right, int sign)
        {
            using NativeMemory memory = new NativeMemory();
            std.StringBuffer* leftText = memory.Wide(left);
            std.StringBuffer* rightText = memory.Wide(right);
            Assert.Equal(sign, Math.Sign(Module1.CompareStringContents(leftText, rightText)));
            Assert.Equal(sign == 0, Module1.StringsEqual(leftText, rightText));
            Assert.Equal(sign == 0, Module1.StringEquals(leftText, rightText));
        }

        /// <summary>
        /// The first case shows bytes compare unsigned: 0x80 ranks above 0x7F, though as sbyte it
        /// would be -128. The third case differs only past the count of 2, so it compares equal.
        /// The exact result -1, 0 or 1 is expected, not only its sign.
        /// </summary>
        [Theory]
        [InlineData("80", "7F", 1u, 1)]
        [InlineData("0102", "0103", 2u, -1)]
        [InlineData("010209", "010200", 2u, 0)]
        public void BytesCompareUnsignedUpToTheCount(string left, string right, uint count, int expected)
        {
            fixed (byte* leftBytes = Convert.FromHexString(left), rightBytes = Convert.FromHexString(right))
            {
                Assert.Equal(expected, Module1.CompareBytes((sbyte*)leftBytes, (sbyte*)rightBytes, count));
            }
        }

        /// <summary>
        /// "alpha" fits inline below 16 bytes, while the 25-byte key is held in its own block; the
        /// same key with "!" appended sorts after it.
        /// </summary>
        [Theory]
        [InlineData("alpha", "alpha", 0)]
        [InlineData("a key longer than sixteen", "a key longer than sixteen!", -1)]
        public void NarrowStringsCompareByBytes(string left, string right, int sign)
        {
            using NativeMemory memory = new NativeMemory();
            std.NarrowString* leftText = memory.Narrow(left);
            std.NarrowString* rightText = memory.Narrow(right);
            Assert.Equal(sign, Math.Sign(Module1.CompareStrings(leftText, rightText)));
            Assert.Equal(sign < 0, Module1.IsLessString(leftText, rightText));
        }

        /// <summary>
        /// In "abcabc" the match at 1 lies before offset 2, so 4 is returned. In the second case
        /// the match at 0 is skipped, and the next "a caption" starts at 14.
        /// </summary>
        [Theory]
        [InlineData("abcabc", "bc", 2u, 4u)]
        [InlineData("a caption and a caption", "a caption", 1u, 14u)]
        public void FindReturnsTheFirstMatchFromTheOffset(string text, string pattern, uint offset, uint expected)
        {
            using NativeMemory memory = new NativeMemory();
            Assert.Equal(expected, Module1.FindStringOffsetWithLength(memory.Wide(text), memory.Wide(pattern), offset));
        }

        /// <summary>
        /// The result is the last match starting at or before the offset. From offset 3 the match
        /// at 4 is out of reach, so 1 is returned. An empty pattern matches at the offset itself,
        /// and a pattern that is longer than the text or absent gives uint.MaxValue.
        /// </summary>
        [Theory]
        [InlineData("abcabc", "bc", uint.MaxValue, 4u)]
        [InlineData("abcabc", "bc", 3u, 1u)]
        [InlineData("abcabc", "", 2u, 2u)]
        [InlineData("abc", "abcd", uint.MaxValue, uint.MaxValue)]
        [InlineData("abcabc", "x", uint.MaxValue, uint.MaxValue)]
        public void FindReverseReturnsTheLastMatchAtOrBeforeTheOffset(string text, string pattern, uint offset, uint expected)
        {
            using NativeMemory memory = new NativeMemory();
            fixed (char* chars = pattern)
            {
                Assert.Equal(expected, Module1.FindCharsReverse(memory.Wide(text), chars, offset, (uint)pattern.Length));
            }
        }

        /// <summary>
        /// Scanning back from the offset, the result is the last index whose character is not in
        /// the set. "aabbb" with set "b" gives 1, and "abcab" from offset 2 skips the c to give 1.
        /// A text made only of set characters, or an empty text, gives uint.MaxValue.
        /// </summary>
        [Theory]
        [InlineData("aabbb", "b", uint.MaxValue, 1u)]
        [InlineData("abcab", "c", 2u, 1u)]
        [InlineData("aabbb", "ab", uint.MaxValue, uint.MaxValue)]
        [InlineData("", "a", 0u, uint.MaxValue)]
        public void FindLastNotOfReturnsTheLastCharacterOutsideTheSet(string text, string set, uint offset, uint expected)
        {
            using NativeMemory memory = new NativeMemory();
            fixed (char* chars = set)
            {
                Assert.Equal(expected, Module1.FindCharacterInStringBuffer(memory.Wide(text), chars, offset, (uint)set.Length));
            }
        }
    }
}
