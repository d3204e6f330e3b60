// Stand-in for the native Painter utility and data-binding libraries: Cyrofen.Painter.Utility and Cyrofen.Painter.DataBinding.
using System.Runtime.InteropServices;

namespace Cyrofen.Painter.Utility
{
    /// <summary> A C++ long (32 bits) held by a framework object; the objects keep them 16 bytes apart. </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct NativeLong
    {
        [FieldOffset(0)]
        public int mValue;

        public static explicit operator long(NativeLong inValue)
        {
            return inValue.mValue;
        }
    }

    public struct LayoutFloatBox
    {
        public float mValue;
    }

    /// <summary> Colour as the code reads it: red, green, blue, alpha bytes. </summary>
    public struct Color
    {
        public byte mRed;
        public byte mGreen;
        public byte mBlue;
        public byte mAlpha;
    }

    public struct Point
    {
    }

    public struct Rect
    {
    }

    public struct Size
    {
    }

    public struct TextAlignment
    {
        public enum TextAlignmentOptions
        {
        }
    }

    public unsafe struct DrawingTraits
    {
        public void* InpHost;
    }

    public struct IDrawingTraits
    {
    }

    public struct IDrawingClient
    {
    }

    public struct ImageBuffer
    {
    }

    public struct ImageBufferPixel
    {
    }
}

namespace Cyrofen.Painter.DataBinding
{
    /// <summary> A caption binding: it keeps the caption text. </summary>
    public struct CaptionBinding
    {
        internal std.StringBuffer mCaption;
    }

    /// <summary> std::wstring held by data-binding lists (24 bytes, the layout of std.StringBuffer). </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct WString
    {
    }

    public struct IAttributeType
    {
    }

    public struct IDataListener
    {
    }

    public struct IDataSource
    {
    }

    public struct IEvent
    {
    }

    public struct ITreeData
    {
    }

    public struct NativeRecord
    {
    }

    public struct RecordHandle
    {
    }
}
