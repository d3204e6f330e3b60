using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    /// <summary> Zero-filled native blocks, and the std strings built in them; Dispose frees every block. </summary>
    internal sealed unsafe class NativeMemory : IDisposable
    {
        private readonly List<IntPtr> mBlocks = new List<IntPtr>();

        public byte* Alloc(int size)
        {
            IntPtr block = Marshal.AllocHGlobal(size);
            // AllocHGlobal does not clear memory. The tests rely on zero fields, for example a
            // null mHandle and a zero flag, and on a terminator already present after the text.
            new Span<byte>((void*)block, size).Clear();
            mBlocks.Add(block);
            return (byte*)block;
        }

        public T* Alloc<T>() where T : unmanaged
        {
            return (T*)Alloc(sizeof(T));
        }

        /// <summary> A std::wstring: the characters inline below 8, else in a block of their own. </summary>
        public std.StringBuffer* Wide(string text)
        {
            std.StringBuffer* result = Alloc<std.StringBuffer>();
            result->_Mysize = (uint)text.Length;
            // Below 8 characters the capacity is 7, which is the 16-byte inline buffer less the
            // terminator. Otherwise it is rounded up to 8n - 1: 11 characters give 15, in a
            // 16-char block.
            result->_Myres = text.Length < 8 ? 7u : (uint)text.Length | 7u;
            char* data = text.Length < 8 ? (char*)result : result->_Ptr = (char*)Alloc((int)(result->_Myres + 1u) * sizeof(char));
            // No terminator is written; the zero-filled memory already holds one right after the
            // text.
            text.AsSpan().CopyTo(new Span<char>(data, text.Length));
            return result;
        }

        /// <summary> A std::string at target (or in a new block): the bytes inline below 16, else in a block of their own. </summary>
        public std.NarrowString* Narrow(string text, std.NarrowString* target = null)
        {
            target = target != null ? target : Alloc<std.NarrowString>();
            target->_Mysize = (uint)text.Length;
            // Below 16 bytes the capacity is 15; otherwise it is rounded up to 16n - 1. For
            // example, 20 bytes give 31, in a 32-byte block.
            target->_Myres = text.Length < 16 ? 15u : (uint)text.Length | 15u;
            sbyte* data = text.Length < 16 ? (sbyte*)target : target->_Ptr = (sbyte*)Alloc((int)target->_Myres + 1);
            for (int i = 0; i < text.Length; i++)
            {
                data[i] = (sbyte)text[i];
            }
            data[text.Length] = 0;
            return target;
        }

        public static string Read(std.StringBuffer* text)
        {
            // The inline/pointer choice uses the same capacity threshold that Wide sets, so a
            // string built here reads back unchanged.
            return new string(text->_Myres >= 8u ? text->_Ptr : (char*)text, 0, (int)text->_Mysize);
        }

        public static string Read(std.NarrowString* text)
        {
            return new string(text->_Myres >= 16u ? text->_Ptr : (sbyte*)text, 0, (int)text->_Mysize);
        }

        public void Dispose()
        {
            foreach (IntPtr block in mBlocks)
            {
                Marshal.FreeHGlobal(block);
            }
            // Clearing the list keeps a second Dispose from freeing the blocks twice. Blocks that
            // the code under test allocates are not tracked here.
            mBlocks.Clear();
        }
    }
}
