// Stand-in for the native helper structs of the host program (global namespace) that Module1 passes around.
using System.Runtime.InteropServices;

#region Handle holders
/// <summary> 32-bit gcroot holder: one GC handle stored as a pointer. </summary>
internal unsafe struct ManagedObjectBase
{
    public void* mHandle;
}

/// <summary> 64-bit gcroot holder: one GC handle stored as 8 bytes. </summary>
internal struct GcHandleHolder
{
    public long mHandle;
}
#endregion

#region Vectors
/// <summary> vector&lt;int&gt;: first, last and end of storage (read by the code as ints at +0, +4, +8). </summary>
internal unsafe struct IntVector
{
    public int* _Myfirst;
    public int* _Mylast;
    public int* _Myend;
}

internal struct IntVectorIterator
{
}

internal struct IntVectorConstIterator
{
}

internal struct IntAllocatorHolder
{
}

internal struct NativeValueType
{
}

internal struct ElementAllocator
{
}

internal struct SwatchParamsVector
{
}

internal struct ColorSwatchParams
{
}

internal struct BitSetSource
{
}
#endregion

#region Shared pointers to menu items
internal unsafe struct MenuItemOwnedPtr
{
    public Cyrofen.Painter.Framework.Win.Unmanaged.MenuItem* _Ptr;
    public std.tr1._Ref_count_base* _Rep;
}

internal unsafe struct MenuItemPtrStorage
{
    public Cyrofen.Painter.Framework.Win.Unmanaged.MenuItem* _Ptr;
    public std.tr1._Ref_count_base* _Rep;
}

internal unsafe struct MenuItemSharedRef
{
    public Cyrofen.Painter.Framework.MenuItem* _Ptr;
    public std.tr1._Ref_count_base* _Rep;
}
#endregion

#region Colour mixer
/// <summary>
/// Native colour mixer control. The code reads the canvas size at +3152/+3156 and the canvas interface at +3164.
/// The stand-in keeps the canvas pixels (BGRA, mCanvasWidth per row) and the mouse state.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 3200)]
internal unsafe struct ColorMixerControl
{
    [FieldOffset(3152)]
    public int mCanvasWidth;

    [FieldOffset(3156)]
    public int mCanvasHeight;

    [FieldOffset(3164)]
    public IColorMixCanvas* mpCanvas;

    [FieldOffset(3180)]
    public uint* mpPixels;

    [FieldOffset(3188)]
    public int mMouseX;

    [FieldOffset(3192)]
    public int mMouseY;

    [FieldOffset(3196)]
    public byte mIsMouseDown;
}

internal struct IColorMixCanvas
{
}
#endregion

#region Services and attributes
internal struct IColorServices
{
}

internal struct IDataServices
{
}

internal struct AttributeBool
{
}

internal struct AttributeBoolMDIMPL
{
}

internal struct AttributeFloat
{
}

internal struct AttributeFloatMDIMPL
{
}

internal struct AttributeInt32
{
}

internal struct AttributeInt32MDIMPL
{
}

internal struct AttributeString
{
}

internal struct AttributeStringMDIMPL
{
}
#endregion

#region Records
internal struct RecordA
{
}

internal struct RecordB
{
}

internal struct RecordC
{
}

internal struct RecordD
{
}

internal struct RecordE
{
}

internal struct RecordF
{
}

internal struct RecordG
{
}

internal struct DataPairA
{
}

internal struct DataPairB
{
}

internal struct DataPairC
{
}
#endregion

/// <summary> UTF-8 text of the host: a std::string. </summary>
internal struct TMCStringUTF8
{
    public std.NarrowString mText;
}
