/*
 * Connects native painter views to their managed WPF-side peers and supplies the raw memory
 * helpers those bridges need. Each unmanaged view keeps a pointer at offset 4 to an 8-byte
 * ObjectContainer whose GC handle is bound, by a Create*Wrapper factory, to a new managed object
 * built around the native bridge pointer. The Get*, Resolve* and bridge methods reach the managed
 * peer back through that handle, so a wrapper must be created before they can find it. Caption and
 * tooltip setters update native state first and then copy the same text into the managed property.
 * The remaining helpers copy, clear and compare wide strings kept inline or on the heap, walk
 * pointer iterators, and split colors or zero geometry.
 */
using System;
using Cyrofen.Painter.DataBinding;
using Framework = Cyrofen.Painter.Framework;
using Managed = Cyrofen.Painter.Framework.Win.Managed;
using Unmanaged = Cyrofen.Painter.Framework.Win.Unmanaged;
using Utility = Cyrofen.Painter.Utility;

internal partial class Module1
{
    /// <summary>
    /// Frees the wide string stored at offset 4 of the record, if it is heap-backed, and leaves it
    /// as a well-formed empty string that AssignString can fill again.
    /// </summary>
    internal static unsafe void ClearStringBuffer(std.BufferRecord* record)
    {
        std.StringBuffer* text = (std.StringBuffer*)((byte*)record + 4);
        // Offset 16 holds the length and offset 20 the capacity. A capacity of 8 or more means the
        // first pointer-sized field points to a separate character block. Below 8 the characters
        // sit inline in the first 16 bytes: 8 two-byte chars, that is, 7 plus the terminator.
        if (*(uint*)((byte*)text + 20) >= 8u)
        {
            // Only heap storage is deleted. Inline characters are part of the record itself and
            // are simply overwritten by the reset below.
            delete(*(void**)text);
        }
        *(uint*)((byte*)text + 20) = 7;
        *(uint*)((byte*)text + 16) = 0;
        *(char*)text = '\0';
    }

    /// <summary>
    /// Has an empty body, so neither the record nor the value changes when it is called.
    /// </summary>
    internal static unsafe void WriteRecordA(RecordA* record, std.NativeValue* value)
    {
    }

    /// <summary>
    /// Reports a fixed size of 4, whatever the record holds.
    /// </summary>
    internal static unsafe uint RecordSizeA(RecordA* record)
    {
        return 4u;
    }

    internal static unsafe void WriteRecordB(RecordB* record, std.NativeValue* value)
    {
    }

    internal static unsafe uint RecordSizeB(RecordB* record)
    {
        return 4u;
    }

    /// <summary>
    /// Copy-constructs target from inPair. The leading 32-bit field is copied directly, and the
    /// string at offset 4 is copied through AssignString. The target's old string is overwritten
    /// without being freed, so target must be raw, unconstructed storage. Returns target so the
    /// call can be chained.
    /// </summary>
    internal static unsafe DataPairA* CopyDataPairA(DataPairA* target, DataPairA* inPair)
    {
        *(int*)target = *(int*)inPair;
        // Writes capacity 7, length 0 and a terminator, which gives AssignString a well-formed
        // empty inline string to write into instead of leftover bytes.
        std.StringBuffer* text = (std.StringBuffer*)((byte*)target + 4);
        *(uint*)((byte*)text + 20) = 7;
        *(uint*)((byte*)text + 16) = 0;
        *(char*)text = '\0';
        // Starting position 0 with count uint.MaxValue asks for the source string from its first
        // character through its end.
        AssignString(text, (std.StringBuffer*)((byte*)inPair + 4), 0u, uint.MaxValue);
        return target;
    }

    /// <summary>
    /// Uses the same copy scheme as CopyDataPairA for a CompactString: the leading int is copied,
    /// and the string at offset 4 is reset to empty and then assigned. Target must not already own
    /// heap storage, because it is not released here.
    /// </summary>
    internal static unsafe std.CompactString* AssignCompactString(std.CompactString* target, std.CompactString* source)
    {
        *(int*)target = *(int*)source;
        std.StringBuffer* text = (std.StringBuffer*)((byte*)target + 4);
        *(uint*)((byte*)text + 20) = 7;
        *(uint*)((byte*)text + 16) = 0;
        *(char*)text = '\0';
        AssignString(text, (std.StringBuffer*)((byte*)source + 4), 0u, uint.MaxValue);
        return target;
    }

    /// <summary>
    /// Uses the same raw copy scheme for a BufferRecord. ClearStringBuffer is the matching teardown
    /// for the string at offset 4.
    /// </summary>
    internal static unsafe std.BufferRecord* AssignBufferRecord(std.BufferRecord* target, std.BufferRecord* right)
    {
        *(int*)target = *(int*)right;
        std.StringBuffer* text = (std.StringBuffer*)((byte*)target + 4);
        *(uint*)((byte*)text + 20) = 7;
        *(uint*)((byte*)text + 16) = 0;
        *(char*)text = '\0';
        AssignString(text, (std.StringBuffer*)((byte*)right + 4), 0u, uint.MaxValue);
        return target;
    }

    /// <summary>
    /// Forwards to the two-argument AssignString overload and returns its result unchanged.
    /// </summary>
    internal static unsafe std.StringBuffer* CopyString(std.StringBuffer* target, std.StringBuffer* right)
    {
        return AssignString(target, right);
    }

    /// <summary>
    /// Stores a freshly created static id in imageListViewCache. Calling it again replaces the
    /// stored id.
    /// </summary>
    internal static void InitImageListViewCache()
    {
        imageListViewCache = CreateStaticId();
    }

    /// <summary>
    /// Reads the ObjectContainer pointer stored at offset 4 of the unmanaged view. That container's
    /// GC handle leads to the managed ImageListView.
    /// </summary>
    internal static unsafe Managed.ObjectContainer* GetImageListViewContainer(Unmanaged.ImageListView* view)
    {
        return *(Managed.ObjectContainer**)((byte*)view + 4);
    }

    /// <summary>
    /// The view pointer lies inside a larger native object. Its Framework.Object part starts 96
    /// bytes before it, and the container pointer of the bridge sits 8 bytes before it. The
    /// framework object is created first and the managed peer's create() runs second. If the handle
    /// target is not a Managed.ImageListView, `as` yields null and the call throws
    /// NullReferenceException.
    /// </summary>
    internal static unsafe void CreateImageListViewBridge(Unmanaged.ImageListView* view)
    {
        CreateFrameworkObject((Framework.Object*)((byte*)view - 96));
        (GetGcHandleTarget(*(ManagedObjectBase**)((byte*)view - 8)) as Managed.ImageListView).create();
    }

    /// <summary>
    /// Sets the native caption binding, which sits 1172 bytes before view, and then mirrors the
    /// text into the managed Caption property.
    /// </summary>
    internal static unsafe void SetImageListViewCaption(Unmanaged.ImageListView* view, std.StringBuffer* inCaption)
    {
        SetCaptionText((CaptionBinding*)((byte*)view - 1172), inCaption);
        // new string(char*) copies up to the first null character, not the stored length. A buffer
        // holding "ab\0c" with length 4 therefore reaches the managed side as "ab".
        char* captionText;
        // A capacity of 8 or more means the text is on the heap behind the first pointer.
        // Otherwise the buffer itself holds the characters.
        if (*(uint*)((byte*)inCaption + 20) >= 8u)
        {
            captionText = *(char**)inCaption;
        }
        else
        {
            captionText = (char*)inCaption;
        }
        (GetGcHandleTarget(*(ManagedObjectBase**)((byte*)view - 8)) as Managed.ImageListView).Caption = new string(captionText);
    }

    /// <summary>
    /// The native tooltip goes to the Framework.Object 96 bytes before view, the same base
    /// CreateImageListViewBridge uses. The managed Tooltip is set afterwards from the
    /// null-terminated text.
    /// </summary>
    internal static unsafe void SetImageListViewTooltip(Unmanaged.ImageListView* view, std.StringBuffer* inTooltip)
    {
        SetObjectTooltip((Framework.Object*)((byte*)view - 96), inTooltip);
        char* tooltipText;
        if (*(uint*)((byte*)inTooltip + 20) >= 8u)
        {
            tooltipText = *(char**)inTooltip;
        }
        else
        {
            tooltipText = (char*)inTooltip;
        }
        (GetGcHandleTarget(*(ManagedObjectBase**)((byte*)view - 8)) as Managed.ImageListView).Tooltip = new string(tooltipText);
    }

    /// <summary>
    /// Allocates an 8-byte ObjectContainer, allocates its GC handle, and binds that handle to a new
    /// Managed.ImageListView that keeps inpBridge. The returned pointer is what
    /// GetImageListViewContainer later finds at offset 4 of the view.
    /// </summary>
    internal static unsafe Managed.ObjectContainer* CreateImageListViewWrapper(Unmanaged.ImageListView* inpBridge)
    {
        Managed.ObjectContainer* container = (Managed.ObjectContainer*)@new(8u);
        // Stays false if AllocGcHandle throws. The finally block then deletes the raw container
        // before the exception propagates.
        bool constructed = false;
        Managed.ObjectContainer* result;
        try
        {
            if (container != null)
            {
                AllocGcHandle((ManagedObjectBase*)container);
                result = container;
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)container);
            }
        }
        // The managed object is bound only after the try block completes. From then on,
        // GetManagedImageListView and ResolveImageListView can reach it.
        SetGcHandleTarget((ManagedObjectBase*)result, new Managed.ImageListView(inpBridge));
        return result;
    }

    /// <summary>
    /// Returns null if the handle target is of another managed type.
    /// </summary>
    internal static unsafe Managed.ImageListView GetManagedImageListView(Managed.ObjectContainer* container)
    {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.ImageListView;
    }

    /// <summary>
    /// Performs the same lookup as GetManagedImageListView.
    /// </summary>
    internal static unsafe Managed.ImageListView ResolveImageListView(Managed.ObjectContainer* container)
    {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.ImageListView;
    }

    /// <summary>
    /// Compares all of left, from position 0 for its stored length, with right's characters and
    /// stored length. Returns true only when CompareWideString reports 0. Because lengths are
    /// passed explicitly, embedded null characters take part in the comparison.
    /// </summary>
    internal static unsafe bool StringEquals(std.StringBuffer* left, std.StringBuffer* right)
    {
        uint rightLength = *(uint*)((byte*)right + 16);
        char* rightText;
        if (*(uint*)((byte*)right + 20) >= 8u)
        {
            rightText = *(char**)right;
        }
        else
        {
            rightText = (char*)right;
        }
        // The left buffer is passed whole, so CompareWideString works out left's inline or heap
        // storage itself, while right's pointer is resolved above.
        return CompareWideString(left, 0u, *(uint*)((byte*)left + 16), rightText, rightLength) == 0;
    }

    /// <summary>
    /// Releases and resets the string at offset 4 in the same way as ClearStringBuffer.
    /// </summary>
    internal static unsafe void ClearStringHolderA(std.StringHolderA* holder)
    {
        std.StringBuffer* text = (std.StringBuffer*)((byte*)holder + 4);
        if (*(uint*)((byte*)text + 20) >= 8u)
        {
            delete(*(void**)text);
        }
        *(uint*)((byte*)text + 20) = 7;
        *(uint*)((byte*)text + 16) = 0;
        *(char*)text = '\0';
    }

    /// <summary>
    /// Releases and resets the string at offset 4 in the same way as ClearStringBuffer.
    /// </summary>
    internal static unsafe void ClearStringHolderB(std.StringHolderB* holder)
    {
        std.StringBuffer* text = (std.StringBuffer*)((byte*)holder + 4);
        if (*(uint*)((byte*)text + 20) >= 8u)
        {
            delete(*(void**)text);
        }
        *(uint*)((byte*)text + 20) = 7;
        *(uint*)((byte*)text + 16) = 0;
        *(char*)text = '\0';
    }

    /// <summary>
    /// Has an empty body, so the record and value stay unchanged.
    /// </summary>
    internal static unsafe void WriteRecordC(RecordC* record, std.NativeValue* value)
    {
    }

    internal static unsafe uint RecordSizeC(RecordC* record)
    {
        return 4u;
    }

    /// <summary>
    /// Uses the same raw copy scheme as CopyDataPairA: the int is copied, and the string at offset
    /// 4 is initialized empty and then assigned from the source.
    /// </summary>
    internal static unsafe DataPairB* CopyDataPairB(DataPairB* target, DataPairB* inPair)
    {
        *(int*)target = *(int*)inPair;
        std.StringBuffer* text = (std.StringBuffer*)((byte*)target + 4);
        *(uint*)((byte*)text + 20) = 7;
        *(uint*)((byte*)text + 16) = 0;
        *(char*)text = '\0';
        AssignString(text, (std.StringBuffer*)((byte*)inPair + 4), 0u, uint.MaxValue);
        return target;
    }

    /// <summary>
    /// Copy-constructs into raw storage. The string at offset 4 is reset without being freed, so
    /// ClearStringHolderA is the matching teardown.
    /// </summary>
    internal static unsafe std.StringHolderA* AssignStringHolderA(std.StringHolderA* target, std.StringHolderA* source)
    {
        *(int*)target = *(int*)source;
        std.StringBuffer* text = (std.StringBuffer*)((byte*)target + 4);
        *(uint*)((byte*)text + 20) = 7;
        *(uint*)((byte*)text + 16) = 0;
        *(char*)text = '\0';
        AssignString(text, (std.StringBuffer*)((byte*)source + 4), 0u, uint.MaxValue);
        return target;
    }

    /// <summary>
    /// Copy-constructs into raw storage. ClearStringHolderB is the matching teardown for the string
    /// at offset 4.
    /// </summary>
    internal static unsafe std.StringHolderB* AssignStringHolderB(std.StringHolderB* target, std.StringHolderB* right)
    {
        *(int*)target = *(int*)right;
        std.StringBuffer* text = (std.StringBuffer*)((byte*)target + 4);
        *(uint*)((byte*)text + 20) = 7;
        *(uint*)((byte*)text + 16) = 0;
        *(char*)text = '\0';
        AssignString(text, (std.StringBuffer*)((byte*)right + 4), 0u, uint.MaxValue);
        return target;
    }

    /// <summary>
    /// Returns the raw CompareWideString result, where zero means equal, as StringEquals and
    /// StringsEqual rely on. Lengths come from offset 16 of each buffer.
    /// </summary>
    internal static unsafe int CompareStringContents(std.StringBuffer* left, std.StringBuffer* right)
    {
        uint rightLength = *(uint*)((byte*)right + 16);
        char* rightText;
        if (*(uint*)((byte*)right + 20) >= 8u)
        {
            rightText = *(char**)right;
        }
        else
        {
            rightText = (char*)right;
        }
        return CompareWideString(left, 0u, *(uint*)((byte*)left + 16), rightText, rightLength);
    }

    /// <summary>
    /// Gives the same result as StringEquals for the same inputs.
    /// </summary>
    internal static unsafe bool StringsEqual(std.StringBuffer* left, std.StringBuffer* right)
    {
        uint rightLength = *(uint*)((byte*)right + 16);
        char* rightText;
        if (*(uint*)((byte*)right + 20) >= 8u)
        {
            rightText = *(char**)right;
        }
        else
        {
            rightText = (char*)right;
        }
        return CompareWideString(left, 0u, *(uint*)((byte*)left + 16), rightText, rightLength) == 0;
    }

    internal static void InitLayerViewCache()
    {
        // Stores a new static id in layerViewCache, replacing any earlier one.
        layerViewCache = CreateStaticId();
    }

    internal static unsafe Managed.ObjectContainer* GetLayerViewContainer(Unmanaged.LayerView* view)
    {
        // Reads the ObjectContainer pointer at offset 4 of the unmanaged LayerView.
        return *(Managed.ObjectContainer**)((byte*)view + 4);
    }

    internal static unsafe void CreateLayerViewBridge(Unmanaged.LayerView* view)
    {
        // Here the Framework.Object base and the container pointer both sit 8 bytes before view.
        // An ImageListView, by contrast, has its base 96 bytes back.
        Unmanaged.LayerView* bridge = (Unmanaged.LayerView*)((byte*)view - 8);
        CreateFrameworkObject((Framework.Object*)bridge);
        (GetGcHandleTarget(*(ManagedObjectBase**)bridge) as Managed.LayerView).create();
    }

    internal static unsafe void SetLayerViewCaption(Unmanaged.LayerView* view, std.StringBuffer* inCaption)
    {
        // The native caption binding lies 1108 bytes before view. The managed Caption is updated
        // afterwards.
        SetCaptionText((CaptionBinding*)((byte*)view - 1108), inCaption);
        char* captionText;
        if (*(uint*)((byte*)inCaption + 20) >= 8u)
        {
            captionText = *(char**)inCaption;
        }
        else
        {
            captionText = (char*)inCaption;
        }
        (GetGcHandleTarget(*(ManagedObjectBase**)((byte*)view - 8)) as Managed.LayerView).Caption = new string(captionText);
    }

    internal static unsafe void SetLayerViewTooltip(Unmanaged.LayerView* view, std.StringBuffer* inTooltip)
    {
        // The tooltip's Framework.Object base is 32 bytes before view, which differs from the
        // 8-byte base that CreateLayerViewBridge uses. The managed peer is still found through
        // view - 8.
        SetObjectTooltip((Framework.Object*)((byte*)view - 32), inTooltip);
        char* tooltipText;
        if (*(uint*)((byte*)inTooltip + 20) >= 8u)
        {
            tooltipText = *(char**)inTooltip;
        }
        else
        {
            tooltipText = (char*)inTooltip;
        }
        (GetGcHandleTarget(*(ManagedObjectBase**)((byte*)view - 8)) as Managed.LayerView).Tooltip = new string(tooltipText);
    }

    /// <summary>
    /// Uses the same container-and-handle factory as CreateImageListViewWrapper, binding a new
    /// Managed.LayerView that keeps inpBridge.
    /// </summary>
    internal static unsafe Managed.ObjectContainer* CreateLayerViewWrapper(Unmanaged.LayerView* inpBridge)
    {
        Managed.ObjectContainer* container = (Managed.ObjectContainer*)@new(8u);
        bool constructed = false;
        Managed.ObjectContainer* result;
        try
        {
            if (container != null)
            {
                AllocGcHandle((ManagedObjectBase*)container);
                result = container;
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)container);
            }
        }
        SetGcHandleTarget((ManagedObjectBase*)result, new Managed.LayerView(inpBridge));
        return result;
    }

    internal static unsafe Managed.LayerView GetManagedLayerView(Managed.ObjectContainer* container)
    {
        // Returns null when the handle target is not a Managed.LayerView.
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.LayerView;
    }

    internal static void InitLibraryCollectionViewCache()
    {
        // Stores a new static id in libraryCollectionViewCache.
        libraryCollectionViewCache = CreateStaticId();
    }

    internal static unsafe std.IteratorSource2* GetLibraryViewSource(Framework.LibraryCollectionView* view)
    {
        // Returns an address inside view, 3544 bytes in, rather than a value loaded from there.
        // The result is valid only while view is alive.
        return (std.IteratorSource2*)((byte*)view + 3544);
    }

    internal static unsafe Managed.ObjectContainer* GetLibraryCollectionContainer(Unmanaged.LibraryCollectionView* view)
    {
        return *(Managed.ObjectContainer**)((byte*)view + 4);
    }

    internal static unsafe void CreateLibraryCollectionViewBridge(Unmanaged.LibraryCollectionView* view)
    {
        // The Framework.Object base and the container pointer both sit 8 bytes before view. The
        // managed create() runs after the native object is created.
        Unmanaged.LibraryCollectionView* bridge = (Unmanaged.LibraryCollectionView*)((byte*)view - 8);
        CreateFrameworkObject((Framework.Object*)bridge);
        (GetGcHandleTarget(*(ManagedObjectBase**)bridge) as Managed.LibraryCollectionView).create();
    }

    internal static unsafe bool IsEmptyFlag(std.NarrowString* record)
    {
        // Returns true when the 32-bit value at offset 16 of the record is zero.
        return *(int*)((byte*)record + 16) == 0;
    }

    /// <summary>
    /// Copies the first pointer-sized field of source into iterator and returns iterator.
    /// </summary>
    internal static unsafe std.Iterator2* AssignIteratorFromSource(std.IteratorSource2* source, std.Iterator2* iterator)
    {
        *(IntPtr*)iterator = *(IntPtr*)source;
        return iterator;
    }

    /// <summary>
    /// Copies the pointer-sized field at offset 4 of source, rather than the field at offset 0,
    /// into iterator.
    /// </summary>
    internal static unsafe std.Iterator2* AssignIteratorNext(std.IteratorSource2* source, std.Iterator2* iterator)
    {
        *(IntPtr*)iterator = *(IntPtr*)((byte*)source + 4);
        return iterator;
    }

    internal static unsafe Framework.LibraryView** GetIteratorTarget(std.Iterator2* iterator)
    {
        // Returns the stored element pointer. Dereferencing it gives the LibraryView pointer at
        // that position.
        return *(Framework.LibraryView***)iterator;
    }

    internal static unsafe bool IteratorNotEqual(std.Iterator2* iterator, std.Iterator2* right)
    {
        // Compares only the stored element pointers.
        return *(IntPtr*)iterator != *(IntPtr*)right;
    }

    /// <summary>
    /// Only target is stored. The vector argument is not read.
    /// </summary>
    internal static unsafe std.Iterator2* SetIteratorTarget(std.Iterator2* iterator, Framework.LibraryView** target, std._Container_base0* vector)
    {
        *(Framework.LibraryView***)iterator = target;
        return iterator;
    }

    internal static unsafe std.Iterator2* AdvanceIterator(std.Iterator2* iterator)
    {
        (*(Framework.LibraryView***)iterator)++;
        return iterator;
    }

    internal static unsafe bool IteratorEquals(std.Iterator2* iterator, std.Iterator2* right)
    {
        // Equality depends only on the stored element pointer.
        return *(IntPtr*)iterator == *(IntPtr*)right;
    }

    /// <summary>
    /// Has an empty body, so both iterators stay unchanged.
    /// </summary>
    internal static unsafe void ResetIterator(std.Iterator2* iterator, std.Iterator2* other)
    {
    }

    /// <summary>
    /// Uses the same factory pattern, binding a new Managed.LibraryCollectionView around inpBridge
    /// to a freshly allocated container handle.
    /// </summary>
    internal static unsafe Managed.ObjectContainer* CreateLibraryCollectionWrapper(Unmanaged.LibraryCollectionView* inpBridge)
    {
        Managed.ObjectContainer* container = (Managed.ObjectContainer*)@new(8u);
        bool constructed = false;
        Managed.ObjectContainer* result;
        try
        {
            if (container != null)
            {
                AllocGcHandle((ManagedObjectBase*)container);
                result = container;
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)container);
            }
        }
        SetGcHandleTarget((ManagedObjectBase*)result, new Managed.LibraryCollectionView(inpBridge));
        return result;
    }

    internal static unsafe Managed.LibraryCollectionView GetManagedLibraryCollectionView(Managed.ObjectContainer* container)
    {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.LibraryCollectionView;
    }

    internal static unsafe Managed.LibraryCollectionView ResolveLibraryCollectionView(Managed.ObjectContainer* container)
    {
        // Performs the same lookup as GetManagedLibraryCollectionView.
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.LibraryCollectionView;
    }

    internal static unsafe Managed.LibraryView ResolveLibraryView(Managed.ObjectContainer* container)
    {
        // Looks up a Managed.LibraryView through a container's handle, returning null for any
        // other target type.
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.LibraryView;
    }

    internal static unsafe void WriteRecordD(RecordD* record, std.NativeValue* value)
    {
    }

    internal static unsafe uint RecordSizeD(RecordD* record)
    {
        // Reports a fixed size of 20, unlike the 4 reported for the other record kinds in this
        // file.
        return 20u;
    }

    internal static unsafe void WriteRecordE(RecordE* record, std.NativeValue* value)
    {
    }

    internal static unsafe uint RecordSizeE(RecordE* record)
    {
        return 4u;
    }

    internal static void InitLibraryViewCache()
    {
        // Stores a new static id in libraryViewCache.
        libraryViewCache = CreateStaticId();
    }

    /// <summary>
    /// Has an empty body, so changing the parent menu causes no action here.
    /// </summary>
    internal static unsafe void OnParentMenuChanged(Framework.LibraryView* view, Framework.Menu* parentMenu)
    {
    }

    internal static unsafe IEvent* GetEventInterface(Framework.LibraryView* view)
    {
        // Returns the address 3932 bytes into view, reinterpreted as an IEvent.
        return (IEvent*)((byte*)view + 3932);
    }

    internal static unsafe Managed.ObjectContainer* GetLibraryViewContainer(Unmanaged.LibraryView* view)
    {
        // Reads the ObjectContainer pointer at offset 4 of the unmanaged LibraryView.
        return *(Managed.ObjectContainer**)((byte*)view + 4);
    }

    /// <summary>
    /// Uses the same factory pattern for Managed.LibraryView. This is the container that
    /// ResolveLibraryView and GetManagedLibraryView read.
    /// </summary>
    internal static unsafe Managed.ObjectContainer* CreateLibraryViewWrapper(Unmanaged.LibraryView* inpBridge)
    {
        Managed.ObjectContainer* container = (Managed.ObjectContainer*)@new(8u);
        bool constructed = false;
        Managed.ObjectContainer* result;
        try
        {
            if (container != null)
            {
                AllocGcHandle((ManagedObjectBase*)container);
                result = container;
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)container);
            }
        }
        SetGcHandleTarget((ManagedObjectBase*)result, new Managed.LibraryView(inpBridge));
        return result;
    }

    internal static unsafe Managed.LibraryView GetManagedLibraryView(Managed.ObjectContainer* container)
    {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.LibraryView;
    }

    /// <summary>
    /// Releases and resets the string at offset 4, freeing it only when its capacity is 8 or more.
    /// </summary>
    internal static unsafe void ClearStringHolderC(std.StringHolderC* holder)
    {
        std.StringBuffer* text = (std.StringBuffer*)((byte*)holder + 4);
        if (*(uint*)((byte*)text + 20) >= 8u)
        {
            delete(*(void**)text);
        }
        *(uint*)((byte*)text + 20) = 7;
        *(uint*)((byte*)text + 16) = 0;
        *(char*)text = '\0';
    }

    /// <summary>
    /// Releases and resets the string at offset 4 in the same way as ClearStringHolderC.
    /// </summary>
    internal static unsafe void ClearStringHolderD(std.StringHolderD* holder)
    {
        std.StringBuffer* text = (std.StringBuffer*)((byte*)holder + 4);
        if (*(uint*)((byte*)text + 20) >= 8u)
        {
            delete(*(void**)text);
        }
        *(uint*)((byte*)text + 20) = 7;
        *(uint*)((byte*)text + 16) = 0;
        *(char*)text = '\0';
    }

    /// <summary>
    /// Copies the leading int and assigns the string at offset 4 into raw target storage, in the
    /// same way as CopyDataPairA.
    /// </summary>
    internal static unsafe DataPairC* CopyDataPairC(DataPairC* target, DataPairC* inPair)
    {
        *(int*)target = *(int*)inPair;
        std.StringBuffer* text = (std.StringBuffer*)((byte*)target + 4);
        *(uint*)((byte*)text + 20) = 7;
        *(uint*)((byte*)text + 16) = 0;
        *(char*)text = '\0';
        AssignString(text, (std.StringBuffer*)((byte*)inPair + 4), 0u, uint.MaxValue);
        return target;
    }

    /// <summary>
    /// Copy-constructs into raw storage. ClearStringHolderC is the matching teardown.
    /// </summary>
    internal static unsafe std.StringHolderC* AssignStringHolderC(std.StringHolderC* target, std.StringHolderC* source)
    {
        *(int*)target = *(int*)source;
        std.StringBuffer* text = (std.StringBuffer*)((byte*)target + 4);
        *(uint*)((byte*)text + 20) = 7;
        *(uint*)((byte*)text + 16) = 0;
        *(char*)text = '\0';
        AssignString(text, (std.StringBuffer*)((byte*)source + 4), 0u, uint.MaxValue);
        return target;
    }

    /// <summary>
    /// Copy-constructs into raw storage. ClearStringHolderD is the matching teardown.
    /// </summary>
    internal static unsafe std.StringHolderD* AssignStringHolderD(std.StringHolderD* target, std.StringHolderD* right)
    {
        *(int*)target = *(int*)right;
        std.StringBuffer* text = (std.StringBuffer*)((byte*)target + 4);
        *(uint*)((byte*)text + 20) = 7;
        *(uint*)((byte*)text + 16) = 0;
        *(char*)text = '\0';
        AssignString(text, (std.StringBuffer*)((byte*)right + 4), 0u, uint.MaxValue);
        return target;
    }

    internal static void InitActiveImageCache()
    {
        // Stores a new static id in activeImageCache.
        activeImageCache = CreateStaticId();
    }

    internal static unsafe Managed.ObjectContainer* GetActiveImageContainer(Unmanaged.ActiveImage* image)
    {
        // Reads the ObjectContainer pointer at offset 4 of the unmanaged ActiveImage.
        return *(Managed.ObjectContainer**)((byte*)image + 4);
    }

    internal static unsafe void ResetCursorDescription(Framework.CursorDescription* description)
    {
        // Treats the start of the description as a TMCStringUTF8 and destroys it. Afterwards that
        // part must not be read until it is set up again.
        DestroyTMCStringUTF8((TMCStringUTF8*)description);
    }

    /// <summary>
    /// Uses the same factory pattern, binding a new Managed.ActiveImage that keeps inpBridge.
    /// </summary>
    internal static unsafe Managed.ObjectContainer* CreateActiveImageWrapper(Unmanaged.ActiveImage* inpBridge)
    {
        Managed.ObjectContainer* container = (Managed.ObjectContainer*)@new(8u);
        bool constructed = false;
        Managed.ObjectContainer* result;
        try
        {
            if (container != null)
            {
                AllocGcHandle((ManagedObjectBase*)container);
                result = container;
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)container);
            }
        }
        SetGcHandleTarget((ManagedObjectBase*)result, new Managed.ActiveImage(inpBridge));
        return result;
    }

    internal static unsafe Managed.ActiveImage GetManagedActiveImage(Managed.ObjectContainer* container)
    {
        // Returns null when the handle target is not a Managed.ActiveImage.
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.ActiveImage;
    }

    internal static unsafe void WriteRecordF(RecordF* record, std.NativeValue* value)
    {
    }

    /// <summary>
    /// Reports a fixed size of 4.
    /// </summary>
    internal static unsafe uint RecordSizeF(RecordF* record)
    {
        return 4u;
    }

    internal static unsafe void WriteRecordG(RecordG* record, std.NativeValue* value)
    {
    }

    internal static unsafe uint RecordSizeG(RecordG* record)
    {
        return 4u;
    }

    internal static unsafe Managed.ActiveImage ResolveActiveImage(Managed.ObjectContainer* container)
    {
        // Performs the same lookup as GetManagedActiveImage.
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.ActiveImage;
    }

    /// <summary>
    /// Writes zero into the two 32-bit fields at offsets 0 and 4 and returns the same pointer, so
    /// it can serve as an initializing expression.
    /// </summary>
    internal static unsafe Utility.Point* ZeroPoint(Utility.Point* point)
    {
        *(int*)point = 0;
        *(int*)((byte*)point + 4) = 0;
        return point;
    }

    internal static void InitBrushDabPreviewCache()
    {
        // Stores a new static id in brushDabPreviewCache.
        brushDabPreviewCache = CreateStaticId();
    }

    internal static unsafe Managed.ObjectContainer* GetBrushDabPreviewContainer(Unmanaged.BrushDabPreview* preview)
    {
        return *(Managed.ObjectContainer**)((byte*)preview + 4);
    }

    internal static unsafe void CreateBrushDabPreviewBridge(Unmanaged.BrushDabPreview* preview)
    {
        // Both the Framework.Object base and the container pointer sit 8 bytes before preview.
        Unmanaged.BrushDabPreview* bridge = (Unmanaged.BrushDabPreview*)((byte*)preview - 8);
        CreateFrameworkObject((Framework.Object*)bridge);
        (GetGcHandleTarget(*(ManagedObjectBase**)bridge) as Managed.BrushDabPreview).create();
    }

    internal static unsafe void SetBrushDabPreviewCaption(Unmanaged.BrushDabPreview* preview, std.StringBuffer* inCaption)
    {
        // The native caption binding lies 1260 bytes before preview. The managed Caption is
        // updated afterwards from the null-terminated text.
        SetCaptionText((CaptionBinding*)((byte*)preview - 1260), inCaption);
        char* captionText;
        if (*(uint*)((byte*)inCaption + 20) >= 8u)
        {
            captionText = *(char**)inCaption;
        }
        else
        {
            captionText = (char*)inCaption;
        }
        (GetGcHandleTarget(*(ManagedObjectBase**)((byte*)preview - 8)) as Managed.BrushDabPreview).Caption = new string(captionText);
    }

    internal static unsafe void SetBrushDabPreviewTooltip(Unmanaged.BrushDabPreview* preview, std.StringBuffer* inTooltip)
    {
        // The tooltip's Framework.Object base is 184 bytes before preview, not the 8-byte base the
        // bridge methods use.
        SetObjectTooltip((Framework.Object*)((byte*)preview - 184), inTooltip);
        char* tooltipText;
        if (*(uint*)((byte*)inTooltip + 20) >= 8u)
        {
            tooltipText = *(char**)inTooltip;
        }
        else
        {
            tooltipText = (char*)inTooltip;
        }
        (GetGcHandleTarget(*(ManagedObjectBase**)((byte*)preview - 8)) as Managed.BrushDabPreview).Tooltip = new string(tooltipText);
    }

    /// <summary>
    /// The container pointer is read 3332 bytes after preview, not 8 before it, so this entry point
    /// receives a pointer to a different part of the native object. imageData is passed through
    /// unchanged.
    /// </summary>
    internal static unsafe void RenderBrushDabPreviewImage(Unmanaged.BrushDabPreview* preview, Utility.ImageBuffer* imageData)
    {
        (GetGcHandleTarget(*(ManagedObjectBase**)((byte*)preview + 3332)) as Managed.BrushDabPreview).RenderBrushDabPreview(imageData);
    }

    /// <summary>
    /// Fills bounds with x at offset 0, y at 4, width at 8 and height at 12, and returns it. The
    /// container pointer used here sits 176 bytes after preview.
    /// </summary>
    internal static unsafe Utility.Rect* GetBrushDabPreviewBounds(Unmanaged.BrushDabPreview* preview, Utility.Rect* bounds)
    {
        // Casting the double coordinates to int truncates toward zero. For example, an origin of
        // (10.9, -2.5) becomes x 10 and y -2.
        System.Windows.Point origin = (GetGcHandleTarget(*(ManagedObjectBase**)((byte*)preview + 176)) as Managed.BrushDabPreview).getGlobalOrigin();
        // Height comes from the NativeLong 3052 bytes before preview, and width from the one 3068
        // bytes before it.
        int height = NativeLong_GetValue((Utility.NativeLong*)((byte*)preview - 3052));
        int width = NativeLong_GetValue((Utility.NativeLong*)((byte*)preview - 3068));
        int top = (int)origin.Y;
        *(int*)bounds = (int)origin.X;
        *(int*)((byte*)bounds + 4) = top;
        *(int*)((byte*)bounds + 8) = width;
        *(int*)((byte*)bounds + 12) = height;
        return bounds;
    }

    /// <summary>
    /// Uses the same factory pattern, binding a new Managed.BrushDabPreview that keeps inpBridge.
    /// </summary>
    internal static unsafe Managed.ObjectContainer* CreateBrushDabPreviewWrapper(Unmanaged.BrushDabPreview* inpBridge)
    {
        Managed.ObjectContainer* container = (Managed.ObjectContainer*)@new(8u);
        bool constructed = false;
        Managed.ObjectContainer* result;
        try
        {
            if (container != null)
            {
                AllocGcHandle((ManagedObjectBase*)container);
                result = container;
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)container);
            }
        }
        SetGcHandleTarget((ManagedObjectBase*)result, new Managed.BrushDabPreview(inpBridge));
        return result;
    }

    internal static unsafe Managed.BrushDabPreview GetManagedBrushDabPreview(Managed.ObjectContainer* container)
    {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.BrushDabPreview;
    }

    internal static unsafe Managed.BrushDabPreview ResolveBrushDabPreview(Managed.ObjectContainer* container)
    {
        // Performs the same lookup as GetManagedBrushDabPreview.
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.BrushDabPreview;
    }

    /// <summary>
    /// Splits a packed ARGB value with alpha in the top byte. For 0x80FF4020 this gives alpha 128,
    /// red 255, green 64 and blue 32. Because a uint right shift fills with zeros, alpha needs no
    /// mask.
    /// </summary>
    internal static unsafe void SplitArgbChannels(uint pxSrc, uint* alpha, uint* red, uint* green, uint* blue)
    {
        *alpha = pxSrc >> 24;
        *red = (pxSrc >> 16) & 255;
        *green = (pxSrc >> 8) & 255;
        *blue = pxSrc & 255;
    }

    internal static void InitCheckBoxCache()
    {
        // Stores a new static id in checkBoxCache.
        checkBoxCache = CreateStaticId();
    }

    /// <summary>
    /// Has an empty body, as do the three mouse handlers below.
    /// </summary>
    internal static unsafe void OnCheckBoxMouseEnter(Framework.CheckBox* checkBox, Framework.MouseResponder* inpSender)
    {
    }

    internal static unsafe void OnCheckBoxMouseLeave(Framework.CheckBox* checkBox, Framework.MouseResponder* inpSender)
    {
    }

    internal static unsafe void OnCheckBoxMouseDown(Framework.CheckBox* checkBox, Framework.MouseResponder* inpSender)
    {
    }

    internal static unsafe void OnCheckBoxMouseUp(Framework.CheckBox* checkBox, Framework.MouseResponder* inpSender)
    {
    }

    internal static unsafe Managed.ObjectContainer* GetCheckBoxContainer(Unmanaged.CheckBox* checkBox)
    {
        // Reads the ObjectContainer pointer at offset 4 of the unmanaged CheckBox.
        return *(Managed.ObjectContainer**)((byte*)checkBox + 4);
    }

    /// <summary>
    /// Uses the same factory pattern, binding a new Managed.CheckBox around inpBridge.
    /// </summary>
    internal static unsafe Managed.ObjectContainer* CreateCheckBoxWrapper(Unmanaged.CheckBox* inpBridge)
    {
        Managed.ObjectContainer* container = (Managed.ObjectContainer*)@new(8u);
        bool constructed = false;
        Managed.ObjectContainer* result;
        try
        {
            if (container != null)
            {
                AllocGcHandle((ManagedObjectBase*)container);
                result = container;
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)container);
            }
        }
        SetGcHandleTarget((ManagedObjectBase*)result, new Managed.CheckBox(inpBridge));
        return result;
    }

    internal static unsafe Managed.CheckBox GetManagedCheckBox(Managed.ObjectContainer* container)
    {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.CheckBox;
    }

    internal static unsafe Managed.CheckBox ResolveCheckBox(Managed.ObjectContainer* container)
    {
        // Performs the same lookup as GetManagedCheckBox.
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.CheckBox;
    }

    /// <summary>
    /// Zeroes both 32-bit fields and returns the same pointer, as ZeroPoint does.
    /// </summary>
    internal static unsafe Utility.Size* ZeroSize(Utility.Size* size)
    {
        *(int*)size = 0;
        *(int*)((byte*)size + 4) = 0;
        return size;
    }

    internal static void InitColorIndicatorCache()
    {
        // Stores a new static id in colorIndicatorCache.
        colorIndicatorCache = CreateStaticId();
    }

    /// <summary>
    /// Color bytes are stored in memory in the order red, green, blue, alpha at offsets 0 to 3.
    /// SplitArgbChannels, by contrast, reads alpha from the top byte of a packed uint.
    /// </summary>
    internal static unsafe byte GetColorRed(Utility.Color* color)
    {
        return *(byte*)color;
    }

    internal static unsafe byte GetColorGreen(Utility.Color* color)
    {
        return *((byte*)color + 1);
    }

    internal static unsafe byte GetColorBlue(Utility.Color* color)
    {
        return *((byte*)color + 2);
    }

    internal static unsafe byte GetColorAlpha(Utility.Color* color)
    {
        return *((byte*)color + 3);
    }

    internal static unsafe void OnColorIndicatorEnter(Framework.ColorIndicator* indicator)
    {
    }

    internal static unsafe void OnColorIndicatorLeave(Framework.ColorIndicator* indicator)
    {
    }

    /// <summary>
    /// Stores the color in the native field 3156 bytes into the indicator, then pushes the same
    /// value to the managed PrimaryColor. The same address is reinterpreted as an
    /// Unmanaged.ColorIndicator to read its container pointer at offset 4.
    /// </summary>
    internal static unsafe void SetColorIndicatorPrimary(Framework.ColorIndicator* indicator, uint* inColor)
    {
        *(uint*)((byte*)indicator + 3156) = *inColor;
        GetColorIndicatorFromContainer(GetColorIndicatorContainer((Unmanaged.ColorIndicator*)indicator)).PrimaryColor = *inColor;
    }

    /// <summary>
    /// Stores the secondary color in the native field at 3160, four bytes after the primary one,
    /// and then mirrors it to the managed SecondaryColor.
    /// </summary>
    internal static unsafe void SetColorIndicatorSecondary(Framework.ColorIndicator* indicator, uint* inColor)
    {
        *(uint*)((byte*)indicator + 3160) = *inColor;
        GetColorIndicatorFromContainer(GetColorIndicatorContainer((Unmanaged.ColorIndicator*)indicator)).SecondaryColor = *inColor;
    }

    internal static unsafe Managed.ObjectContainer* GetColorIndicatorContainer(Unmanaged.ColorIndicator* indicator)
    {
        // Reads the ObjectContainer pointer at offset 4. The color setters above rely on this to
        // reach the managed indicator.
        return *(Managed.ObjectContainer**)((byte*)indicator + 4);
    }
}
