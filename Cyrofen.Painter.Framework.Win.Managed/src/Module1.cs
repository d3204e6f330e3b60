/*
 * Bridges native framework objects and managed WPF objects through raw memory. Native records such
 * as hosts, views and the app hold a pointer to an 8-byte ObjectContainer whose first slot stores
 * a GCHandle as a pointer. AllocGcHandle creates that handle, SetGcHandleTarget attaches the
 * managed object, and the many typed getters read it back through GetGcHandleTarget and an as
 * cast. The remaining helpers read and write fixed offsets: a listener vector of 8-byte weak
 * pointers with first, last and end slots plus an allocator, reference-count-guarded weak-pointer
 * copies, short-string buffers, points, rectangles and alignment bits.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Framework = Cyrofen.Painter.Framework;
using Managed = Cyrofen.Painter.Framework.Win.Managed;
using Unmanaged = Cyrofen.Painter.Framework.Win.Unmanaged;
using WinAssembly = Cyrofen.Painter.Framework.Win.Assembly;
using Utility = Cyrofen.Painter.Utility;
using DataBinding = Cyrofen.Painter.DataBinding;

internal unsafe partial class Module1 {

    /// <summary>
    /// Returns an address, not a value: the field sits 104 bytes into the object, so callers can
    /// read or write it in place.
    /// </summary>
    internal static Utility.NativeLong* GetHeightPtr(Framework.Object* obj) {
        return (Utility.NativeLong*)((byte*)obj + 104);
    }

    /// <summary>
    /// Dereferences the slot 8 bytes into the host with no null check, so host must be a valid
    /// pointer.
    /// </summary>
    internal static Managed.ObjectContainer* GetContainerField(Unmanaged.Win32ControlHost* host) {
        return *(Managed.ObjectContainer**)((byte*)host + 8);
    }

    /// <summary>
    /// Returns true for every host, null included; U1 marshals the result as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsHostActive(Unmanaged.Win32ControlHost* host) {
        return true;
    }

    /// <summary>
    /// Gives an existing container its GCHandle in place and returns the same pointer; the handle's
    /// target stays null until SetGcHandleTarget runs.
    /// </summary>
    internal static Managed.ObjectContainer* AllocateHandle(Managed.ObjectContainer* container) {
        AllocGcHandle((ManagedObjectBase*)container);
        return container;
    }

    /// <summary>
    /// Passes the host's own address to DestroyFrameworkObject as the start of a Framework.Object.
    /// </summary>
    internal static void DisposeHost(Unmanaged.Win32ControlHost* host) {
        DestroyFrameworkObject((Framework.Object*)host);
    }

    /// <summary>
    /// Copies only the first 4 bytes of source into target; nothing else in either record is
    /// touched.
    /// </summary>
    internal static std.FrameworkObjectListConstIterator* CopyIntValue(std.ObjectHeader* source, std.FrameworkObjectListConstIterator* target) {
        *(int*)target = *(int*)source;
        return target;
    }

    /// <summary>
    /// Empties the vector held in three pointer slots (first, last, end). When storage exists,
    /// iterators are orphaned, each element in [first, last) is destroyed through the allocator 12
    /// bytes in, and the block is freed. The slots are nulled in every case, so a second call finds
    /// first null and only rewrites the nulls.
    /// </summary>
    internal static void ClearContainer(std.ListenerVector* vector) {
        std.tr1.ListenerWeakPtr** fields = (std.tr1.ListenerWeakPtr**)vector;
        if (fields[0] != null) {
            OrphanAllIterators((std._Container_base0*)vector);
            // Elements must be destroyed before delete frees the block they live in.
            DestroyRangeTagged(fields[0], fields[1], (std.ListenerAllocator*)((byte*)vector + 12), new std._Nonscalar_ptr_iterator_tag());
            delete(fields[0]);
        }
        fields[0] = null;
        fields[1] = null;
        fields[2] = null;
    }

    /// <summary>
    /// Builds a fresh menu-item weak pointer from other. Target is zeroed first (object at offset
    /// 0, reference count at 4), so it stays empty unless other's count is non-null and
    /// TryIncrementRef succeeds; only then does ResetMenuItemPtr install item and count. Example:
    /// an other with a null count yields a target with both slots null.
    /// </summary>
    internal static std.tr1.MenuItemWeakPtr* CopyRefCount(std.tr1.MenuItemWeakPtr* target, std.tr1.MenuItemWeakPtr* other) {
        *(void**)target = null;
        *(void**)((byte*)target + 4) = null;
        std.tr1._Ref_count_base* refCount = *(std.tr1._Ref_count_base**)((byte*)other + 4);
        Framework.MenuItem* item = *(Framework.MenuItem**)other;
        if (refCount != null && TryIncrementRef(refCount)) {
            ResetMenuItemPtr((std.tr1.MenuItemPtrBase*)target, item, refCount);
        }
        return target;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static ManagedObjectBase* AllocGcHandle(ManagedObjectBase* holder) {
        // GCHandle.Alloc(null) makes a Normal handle with no target yet; ToIntPtr turns it into a
        // pointer-sized value stored in the holder's first slot, which the get and set helpers
        // convert back.
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(void**)holder = handle.ToPointer();
        return holder;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeGcHandle(ManagedObjectBase* holder) {
        // GCHandle.FromIntPtr throws InvalidOperationException on a zero value, so the holder must
        // carry a handle from AllocGcHandle; the slot is cleared after Free so the holder no
        // longer refers to it.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(void**)holder));
        handle.Free();
        *(void**)holder = null;
    }

    [SecuritySafeCritical]
    internal static object GetGcHandleTarget(ManagedObjectBase* holder) {
        // Yields null when no target has been set, and every typed getter below then also returns
        // null.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(void**)holder));
        return handle.Target;
    }

    /// <summary>
    /// Treats the iterator's first slot as a node pointer and returns the address 8 bytes into that
    /// node, where the stored object pointer lives; GetNodeFrameworkSlot and GetNodeValueSlot
    /// compute the same address.
    /// </summary>
    internal static Framework.IFrameworkObject** GetFrameworkObjectSlot(std.FrameworkObjectListConstIterator* iterator) {
        return (Framework.IFrameworkObject**)(*(byte**)iterator + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDifferentPointer(std.FrameworkObjectListIterator* left, std.FrameworkObjectListIterator* right) {
        // Iterators compare only by the node pointer they hold; IsSameIterator is the exact
        // negation.
        return *(void**)left != *(void**)right;
    }

    /// <summary>
    /// Reinterprets the node address as a pointer to a node pointer; no memory is read.
    /// </summary>
    internal static std.FrameworkObjectList._Node** CastToNodePtr(std.FrameworkObjectList._Node* node) {
        return (std.FrameworkObjectList._Node**)node;
    }

    /// <summary>
    /// Performs the same steps as ClearContainer on the same layout: destroy live elements and free
    /// storage if any, then null all three slots.
    /// </summary>
    internal static void ClearVectorStorage(std.ListenerVector* vector) {
        std.tr1.ListenerWeakPtr** fields = (std.tr1.ListenerWeakPtr**)vector;
        if (fields[0] != null) {
            OrphanAllIterators((std._Container_base0*)vector);
            DestroyRangeTagged(fields[0], fields[1], (std.ListenerAllocator*)((byte*)vector + 12), new std._Nonscalar_ptr_iterator_tag());
            delete(fields[0]);
        }
        fields[0] = null;
        fields[1] = null;
        fields[2] = null;
    }

    /// <summary>
    /// Sets first, last and end to null, the empty-vector state; the allocator argument is ignored.
    /// </summary>
    internal static std.ListenerVectorValue* InitEmptyBuffer(std.ListenerVectorValue* buffer, std.ListenerAllocator* allocator) {
        void** fields = (void**)buffer;
        fields[0] = null;
        fields[1] = null;
        fields[2] = null;
        return buffer;
    }

    internal static void NoOpDispose(std.ListenerVectorValue* buffer) {
    }

    /// <summary>
    /// Copies nothing and returns target so callers can chain on the result; CopyIteratorBase,
    /// CopyIterator, CopySharedState, CopyGuard and CopyRangeHandle follow the same pattern.
    /// </summary>
    internal static std.ListenerAllocator* CopyAllocator(std.ListenerAllocator* target, std.ListenerAllocator* source) {
        return target;
    }

    internal static std.ListIteratorBase* CopyIteratorBase(std.ListIteratorBase* target, std.ListIteratorBase* source) {
        return target;
    }

    internal static std.ListIteratorState* CopyIterator(std.ListIteratorState* target, std.ListIteratorState* source) {
        return target;
    }

    /// <summary>
    /// Zeroes both slots, object and reference count, producing an empty weak pointer that
    /// CopyWeakPointer can then fill.
    /// </summary>
    internal static std.tr1.MenuItemPtrBase* InitWeakPointer(std.tr1.MenuItemPtrBase* pointer) {
        *(void**)pointer = null;
        *(void**)((byte*)pointer + 4) = null;
        return pointer;
    }

    internal static std.SharedState* CopySharedState(std.SharedState* target, std.SharedState* source) {
        return target;
    }

    /// <summary>
    /// Stores only the node pointer; the list argument is not recorded.
    /// </summary>
    internal static std.FrameworkObjectListConstIterator* InitIteratorNode(std.FrameworkObjectListConstIterator* iterator, std.FrameworkObjectList._Node* node, std.FrameworkObjectListValue* list) {
        *(std.FrameworkObjectList._Node**)iterator = node;
        return iterator;
    }

    internal static Framework.IFrameworkObject** GetNodeFrameworkSlot(std.FrameworkObjectListIterator* iterator) {
        return (Framework.IFrameworkObject**)(*(byte**)iterator + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSameIterator(std.FrameworkObjectListIterator* left, std.FrameworkObjectListIterator* right) {
        return *(void**)left == *(void**)right;
    }

    internal static Framework.IFrameworkObject** GetNodeValueSlot(std.FrameworkObjectList._Node* node) {
        return (Framework.IFrameworkObject**)((byte*)node + 8);
    }

    /// <summary>
    /// Destroys each element in [first, last) using the vector's allocator at offset 12; the
    /// storage itself is not freed here.
    /// </summary>
    internal static void DestroyRange(std.ListenerVector* vector, std.tr1.ListenerWeakPtr* first, std.tr1.ListenerWeakPtr* last) {
        DestroyRangeTagged(first, last, (std.ListenerAllocator*)((byte*)vector + 12), new std._Nonscalar_ptr_iterator_tag());
    }

    /// <summary>
    /// Frees the block with delete; count and allocator are not consulted.
    /// </summary>
    internal static void DeallocateBlock(std.ListenerAllocator* allocator, std.tr1.ListenerWeakPtr* pointer, uint count) {
        delete(pointer);
    }

    internal static std.GuardState* CopyGuard(std.GuardState* target, std.GuardState* source) {
        return target;
    }

    internal static std.FrameworkObjectListIterator* InitListIterator(std.FrameworkObjectListIterator* iterator, std.FrameworkObjectList._Node* node, std.FrameworkObjectListValue* list) {
        *(std.FrameworkObjectList._Node**)iterator = node;
        return iterator;
    }

    /// <summary>
    /// Compares the element pointers held by the two iterators; IsSamePointerIterator returns the
    /// opposite result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDifferentBuffer(std.ListenerVectorIterator* left, std.ListenerVectorIterator* right) {
        return *(void**)left != *(void**)right;
    }

    internal static std.RangeHandle* CopyRangeHandle(std.RangeHandle* target, std.RangeHandle* source) {
        return target;
    }

    /// <summary>
    /// Same as InitListIterator: only the node pointer is written.
    /// </summary>
    internal static std.DequeIterator* InitDequeNode(std.DequeIterator* iterator, std.FrameworkObjectList._Node* node, std.FrameworkObjectListValue* list) {
        *(std.FrameworkObjectList._Node**)iterator = node;
        return iterator;
    }

    /// <summary>
    /// Listener vector iterators are plain element pointers; the container argument is not stored.
    /// </summary>
    internal static std.ListenerVectorIterator* InitPointerIterator(std.ListenerVectorIterator* iterator, std.tr1.ListenerWeakPtr* pointer, std._Container_base0* vector) {
        *(std.tr1.ListenerWeakPtr**)iterator = pointer;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSamePointerIterator(std.ListenerVectorIterator* left, std.ListenerVectorIterator* right) {
        return *(void**)left == *(void**)right;
    }

    /// <summary>
    /// Copies nothing; target keeps its contents.
    /// </summary>
    internal static void NoOpAssign(std.ListenerVectorIterator* target, std.ListenerVectorIterator* source) {
    }

    /// <summary>
    /// Allocates an 8-byte container, gives it a GCHandle, then points the handle at a new
    /// ControlHost wrapping inpBridge. If AllocGcHandle throws, constructed stays false and the
    /// finally block frees the raw memory so it does not leak.
    /// </summary>
    internal static Managed.ObjectContainer* CreateControlHostContainer(Unmanaged.Win32ControlHost* inpBridge) {
        Managed.ObjectContainer* memory = (Managed.ObjectContainer*)@new(8u);
        Managed.ObjectContainer* container = null;
        bool constructed = false;
        try {
            if (memory != null) {
                AllocGcHandle((ManagedObjectBase*)memory);
                container = memory;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete(memory);
            }
        }
        // The handle has to exist before its target can be set, which is why this step follows the
        // allocation block.
        SetGcHandleTarget((ManagedObjectBase*)container, new Managed.ControlHost((Framework.Object*)inpBridge));
        return container;
    }

    /// <summary>
    /// Typed getters such as this one return null when the handle's target is of another type,
    /// because as never throws on a mismatch; the Alt variants below behave identically to their
    /// partners.
    /// </summary>
    internal static WinAssembly.IChildContainer GetChildContainer(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as WinAssembly.IChildContainer;
    }

    internal static Managed.ControlHost GetControlHost(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.ControlHost;
    }

    internal static Managed.ControlHost GetControlHostOwner(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.ControlHost;
    }

    /// <summary>
    /// Returns null when no application services exist; otherwise the Win32 services interface is
    /// taken 76 bytes inside the combined services object rather than by a cast.
    /// </summary>
    internal static Framework.IWin32Services* GetWin32Services() {
        Framework.ICombinedServices* services = _AppServices();
        if (services == null) {
            return null;
        }
        return (Framework.IWin32Services*)((byte*)services + 76);
    }

    /// <summary>
    /// Returns the pointer to the larger value; on a tie, or when NaN makes the comparison false,
    /// it returns left. Example: 3 and 5 gives right, 5 and 5 gives left.
    /// </summary>
    internal static float* MaxFloatRef(float* left, float* right) {
        return *left < *right ? right : left;
    }

    /// <summary>
    /// Returns right only when it is strictly smaller, so ties and NaN comparisons return left.
    /// Example: left 2, right 1 gives right.
    /// </summary>
    internal static float* MinFloatRef(float* left, float* right) {
        return *right < *left ? right : left;
    }

    /// <summary>
    /// Unlike CopyRefCount, target is not cleared first; its existing contents stay when other's
    /// count is null or cannot be incremented.
    /// </summary>
    internal static void CopyWeakPointer(std.tr1.MenuItemPtrBase* target, std.tr1.MenuItemPtrBase* other) {
        std.tr1._Ref_count_base* refCount = *(std.tr1._Ref_count_base**)((byte*)other + 4);
        Framework.MenuItem* item = *(Framework.MenuItem**)other;
        if (refCount != null && TryIncrementRef(refCount)) {
            ResetMenuItemPtr(target, item, refCount);
        }
    }

    /// <summary>
    /// Destroys [first, last) with a caller-supplied allocator instead of one read from a vector.
    /// </summary>
    internal static void DestroyRangeWithAllocator(std.tr1.ListenerWeakPtr* first, std.tr1.ListenerWeakPtr* last, std.ListenerAllocator* allocator) {
        DestroyRangeTagged(first, last, allocator, new std._Nonscalar_ptr_iterator_tag());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static ManagedObjectBase* SetGcHandleTarget(ManagedObjectBase* holder, object target) {
        // Replaces the target of an existing handle; the holder must already carry a handle, or
        // FromIntPtr throws on the zero slot.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(void**)holder));
        handle.Target = target;
        return holder;
    }

    /// <summary>
    /// Writes nothing to value; each size method beside it reports a fixed 4 bytes whatever the
    /// detail holds, and the Um through Uq pairs match this one.
    /// </summary>
    internal static void WriteUlDetail(PeldavelPref.Detail.UlDetail* detail, std.NativeValue* value) {
    }

    internal static uint GetUlDetailSize(PeldavelPref.Detail.UlDetail* detail) {
        return 4u;
    }

    internal static void WriteUmDetail(PeldavelPref.Detail.UmDetail* detail, std.NativeValue* value) {
    }

    internal static uint GetUmDetailSize(PeldavelPref.Detail.UmDetail* detail) {
        return 4u;
    }

    internal static void WriteUnDetail(PeldavelPref.Detail.UnDetail* detail, std.NativeValue* value) {
    }

    internal static uint GetUnDetailSize(PeldavelPref.Detail.UnDetail* detail) {
        return 4u;
    }

    internal static void WriteUoDetail(PeldavelPref.Detail.UoDetail* detail, std.NativeValue* value) {
    }

    internal static uint GetUoDetailSize(PeldavelPref.Detail.UoDetail* detail) {
        return 4u;
    }

    internal static void WriteUpDetail(PeldavelPref.Detail.UpDetail* detail, std.NativeValue* value) {
    }

    internal static uint GetUpDetailSize(PeldavelPref.Detail.UpDetail* detail) {
        return 4u;
    }

    internal static void WriteUqDetail(PeldavelPref.Detail.UqDetail* detail, std.NativeValue* value) {
    }

    internal static uint GetUqDetailSize(PeldavelPref.Detail.UqDetail* detail) {
        return 4u;
    }

    /// <summary>
    /// Begin is the first slot and end the second, 4 bytes in, so an empty vector with null slots
    /// yields two equal null iterators.
    /// </summary>
    internal static std.ListenerVectorIterator* GetBeginIterator(std.ListenerVector* vector, std.ListenerVectorIterator* result) {
        *(void**)result = *(void**)vector;
        return result;
    }

    internal static std.ListenerVectorIterator* GetEndIterator(std.ListenerVector* vector, std.ListenerVectorIterator* result) {
        *(void**)result = *(void**)((byte*)vector + 4);
        return result;
    }

    /// <summary>
    /// Byte distance from first to last, divided by the 8-byte element size through &gt;&gt; 3.
    /// Example: first at 0x1000 and last at 0x1018 give 24 bytes, so 3 elements; an empty vector
    /// with both null gives 0.
    /// </summary>
    internal static uint GetElementCount(std.ListenerVector* vector) {
        return (uint)((*(byte**)((byte*)vector + 4) - *(byte**)vector) >> 3);
    }

    /// <summary>
    /// A fixed bound of 536870911, which is 2^29 - 1; that many 8-byte elements still stay below
    /// 2^32 bytes. GetMaxAllocSize returns the same.
    /// </summary>
    internal static uint GetMaxSize(std.ListenerVector* vector) {
        return 536870911u;
    }

    /// <summary>
    /// The allocator is not used; the request goes straight to AllocateListenerPtrs for count
    /// elements.
    /// </summary>
    internal static std.tr1.ListenerWeakPtr* AllocateCount(std.ListenerAllocator* allocator, uint count) {
        return AllocateListenerPtrs(count, null);
    }

    internal static uint GetMaxAllocSize(std.ListenerAllocator* allocator) {
        return 536870911u;
    }

    /// <summary>
    /// Returns a data-free tag whatever the pointers are; it is the value passed to the tagged
    /// range helpers.
    /// </summary>
    internal static std._Nonscalar_ptr_iterator_tag CreateIteratorTag(std.tr1.ListenerWeakPtr* first, std.tr1.ListenerWeakPtr* second) {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    /// <summary>
    /// Copy-constructs the elements of [first, last) into uninitialized storage at destination
    /// using the vector's allocator, returning what UninitializedCopyTagged returns.
    /// </summary>
    internal static std.tr1.ListenerWeakPtr* UninitializedCopyRange(std.ListenerVector* vector, std.ListenerVectorIterator first, std.ListenerVectorIterator last, std.tr1.ListenerWeakPtr* destination) {
        return UninitializedCopyTagged(first, last, destination, (std.ListenerAllocator*)((byte*)vector + 12), new std._Nonscalar_ptr_iterator_tag());
    }

    /// <summary>
    /// Releases the listener reference held by element without freeing its memory; DestroyAt,
    /// DestroyPointer and DestroyValue do the same.
    /// </summary>
    internal static void DestroyElement(std.tr1.ListenerWeakPtr* element) {
        ReleaseListenerPtr((std.tr1.ListenerPtrBase*)element);
    }

    internal static void DestroyAt(std.ListenerAllocator* allocator, std.tr1.ListenerWeakPtr* destination) {
        ReleaseListenerPtr((std.tr1.ListenerPtrBase*)destination);
    }

    internal static std.tr1.ListenerWeakPtr* UninitializedCopyRangeAlloc(std.ListenerVectorIterator first, std.ListenerVectorIterator last, std.tr1.ListenerWeakPtr* destination, std.ListenerAllocator* allocator) {
        return UninitializedCopyTagged(first, last, destination, allocator, new std._Nonscalar_ptr_iterator_tag());
    }

    internal static void DestroyPointer(std.ListenerAllocator* allocator, std.tr1.ListenerWeakPtr* pointer) {
        ReleaseListenerPtr((std.tr1.ListenerPtrBase*)pointer);
    }

    internal static std._Nonscalar_ptr_iterator_tag CreateIteratorForPointer(std.ListenerVectorIterator* iterator, std.tr1.ListenerWeakPtr** pointer) {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    internal static void DestroyValue(std.tr1.ListenerWeakPtr* pointer) {
        ReleaseListenerPtr((std.tr1.ListenerPtrBase*)pointer);
    }

    /// <summary>
    /// Always releases the element's reference and frees the memory too when bit 0 of flags is set.
    /// Example: flags 1 releases and deletes, flags 0 or 2 only releases. The pointer is returned
    /// in both cases.
    /// </summary>
    internal static void* DeallocatePointer(std.tr1.ListenerWeakPtr* pointer, uint flags) {
        ReleaseListenerPtr((std.tr1.ListenerPtrBase*)pointer);
        if ((flags & 1u) != 0u) {
            delete(pointer);
        }
        return pointer;
    }

    internal static std.tr1.ListenerWeakPtr* GetPointerValue(std.ListenerVectorIterator* iterator) {
        return *(std.tr1.ListenerWeakPtr**)iterator;
    }

    /// <summary>
    /// Advances by one 8-byte element, matching the &gt;&gt; 3 in GetElementCount.
    /// </summary>
    internal static std.ListenerVectorIterator* IncrementIterator(std.ListenerVectorIterator* iterator) {
        *(byte**)iterator += 8;
        return iterator;
    }

    /// <summary>
    /// Builds a new weak pointer at destination from source through InitWeakFromShared.
    /// </summary>
    internal static void ConstructAt(std.ListenerAllocator* allocator, std.tr1.ListenerWeakPtr* destination, std.tr1.ListenerWeakPtr* source) {
        InitWeakFromShared(destination, source);
    }

    internal static void ConstructValueAt(std.ListenerAllocator* allocator, std.tr1.ListenerWeakPtr* pointer, std.tr1.ListenerWeakPtr* value) {
        InitWeakFromShared(pointer, value);
    }

    internal static std.tr1.ListenerWeakPtr* ForwardPointer(std.tr1.ListenerWeakPtr* argument) {
        return argument;
    }

    /// <summary>
    /// Constructs a weak listener pointer in place: both slots start null, then listener and count
    /// are copied from value only if the count is non-null and TryIncrementRef succeeds. A null
    /// pointer skips all of this. If anything throws before constructed is set, the finally block
    /// hands the storage to the placement delete.
    /// </summary>
    internal static void InitWeakFromShared(std.tr1.ListenerWeakPtr* pointer, std.tr1.ListenerWeakPtr* value) {
        void* memory = pointer;
        bool constructed = false;
        try {
            if (pointer != null) {
                *(void**)pointer = null;
                *(void**)((byte*)pointer + 4) = null;
                std.tr1._Ref_count_base* refCount = *(std.tr1._Ref_count_base**)((byte*)value + 4);
                DataBinding.IDataListener* listener = *(DataBinding.IDataListener**)value;
                if (refCount != null && TryIncrementRef(refCount)) {
                    ResetListenerPtr((std.tr1.ListenerPtrBase*)pointer, listener, refCount);
                }
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete(pointer, memory);
            }
        }
    }

    /// <summary>
    /// Listener version of CopyRefCount: target is cleared, then filled from other only when
    /// other's reference count is non-null and can be incremented.
    /// </summary>
    internal static std.tr1.ListenerWeakPtr* CopyDataSourceRef(std.tr1.ListenerWeakPtr* target, std.tr1.ListenerWeakPtr* other) {
        *(void**)target = null;
        *(void**)((byte*)target + 4) = null;
        std.tr1._Ref_count_base* refCount = *(std.tr1._Ref_count_base**)((byte*)other + 4);
        DataBinding.IDataListener* listener = *(DataBinding.IDataListener**)other;
        if (refCount != null && TryIncrementRef(refCount)) {
            ResetListenerPtr((std.tr1.ListenerPtrBase*)target, listener, refCount);
        }
        return target;
    }

    internal static std.tr1.ListenerPtrBase* InitEmptyWeakRef(std.tr1.ListenerPtrBase* pointer) {
        *(void**)pointer = null;
        *(void**)((byte*)pointer + 4) = null;
        return pointer;
    }

    /// <summary>
    /// Listener version of CopyWeakPointer: target is left untouched when the copy condition fails.
    /// </summary>
    internal static void CopyWeakRef(std.tr1.ListenerPtrBase* target, std.tr1.ListenerPtrBase* other) {
        std.tr1._Ref_count_base* refCount = *(std.tr1._Ref_count_base**)((byte*)other + 4);
        DataBinding.IDataListener* listener = *(DataBinding.IDataListener**)other;
        if (refCount != null && TryIncrementRef(refCount)) {
            ResetListenerPtr(target, listener, refCount);
        }
    }

    /// <summary>
    /// Calls DestroyException on the exception object; this method raises nothing.
    /// </summary>
    internal static void ThrowBadWeakPtr(std.tr1.bad_weak_ptr* exception) {
        DestroyException((std.exception*)exception);
    }

    /// <summary>
    /// Stores the source pointer 4 bytes into the listener, replacing whatever was there.
    /// </summary>
    internal static void SetDataSource(DataBinding.IDataListener* listener, DataBinding.IDataSource* inpSource) {
        *(DataBinding.IDataSource**)((byte*)listener + 4) = inpSource;
    }

    /// <summary>
    /// Integer forms of the float helpers, with the same tie rule. Example: 4 and 4 gives left for
    /// both max and min.
    /// </summary>
    internal static int* MaxIntRef(int* left, int* right) {
        return *left < *right ? right : left;
    }

    internal static int* MinIntRef(int* left, int* right) {
        return *right < *left ? right : left;
    }

    /// <summary>
    /// Copies x and y, the first two ints of the x, y, width, height layout written by
    /// SetRectBounds; width and height are dropped.
    /// </summary>
    internal static Utility.Point* RectToPoint(Utility.Rect* rect, Utility.Point* point) {
        ((int*)point)[0] = ((int*)rect)[0];
        ((int*)point)[1] = ((int*)rect)[1];
        return point;
    }

    internal static Utility.Point* SetPointXY(Utility.Point* point, int inX, int inY) {
        ((int*)point)[0] = inX;
        ((int*)point)[1] = inY;
        return point;
    }

    internal static Utility.Rect* SetRectBounds(Utility.Rect* rect, int inX, int inY, int inWidth, int inHeight) {
        int* fields = (int*)rect;
        fields[0] = inX;
        fields[1] = inY;
        fields[2] = inWidth;
        fields[3] = inHeight;
        return rect;
    }

    /// <summary>
    /// Stores a value from CreateStaticId in a static field; InitializeAppId,
    /// InitializeSystemAccessId and InitializeChannelViewId do the same for their own ids.
    /// </summary>
    internal static void InitializeWpfControlHostId() {
        WpfControlHostId = CreateStaticId();
    }

    /// <summary>
    /// Puts a narrow string into its empty inline form: capacity 15 at offset 20, length 0 at
    /// offset 16, and a terminator in the buffer at offset 0. It is the narrow-character
    /// counterpart of the wide layout read by SetChannelViewCaption and reset by ResetStringBuffer.
    /// </summary>
    internal static std.NarrowString* InitStringBuffer(std.NarrowString* record) {
        *(int*)((byte*)record + 20) = 15;
        *(int*)((byte*)record + 16) = 0;
        *(sbyte*)record = 0;
        return record;
    }

    /// <summary>
    /// Tests bit 1 of the alignment value. Example: value 6 (binary 110) sets bits 1 and 2, so this
    /// and HasAlignFlagBit2 return true while bits 3 and 4 give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasAlignFlagBit1(Utility.TextAlignment* alignment) {
        return ((*(int*)alignment >> 1) & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasAlignFlagBit2(Utility.TextAlignment* alignment) {
        return ((*(int*)alignment >> 2) & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasAlignFlagBit3(Utility.TextAlignment* alignment) {
        return ((*(int*)alignment >> 3) & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasAlignFlagBit4(Utility.TextAlignment* alignment) {
        return ((*(int*)alignment >> 4) & 1) != 0;
    }

    /// <summary>
    /// Like GetHeightPtr, returns an address inside the object: X at offset 56, Y at offset 72 in
    /// GetYPtr.
    /// </summary>
    internal static Utility.NativeLong* GetXPtr(Framework.Object* obj) {
        return (Utility.NativeLong*)((byte*)obj + 56);
    }

    internal static Utility.NativeLong* GetYPtr(Framework.Object* obj) {
        return (Utility.NativeLong*)((byte*)obj + 72);
    }

    internal static Managed.ObjectContainer* GetWpfContainer(Unmanaged.WPFControlHost* host) {
        return *(Managed.ObjectContainer**)((byte*)host + 8);
    }

    /// <summary>
    /// Reads the same 8-byte slot as GetWpfContainer, typed as a window handle;
    /// GetWpfWindowHandleAlt is identical.
    /// </summary>
    internal static HWND__* GetWpfWindowHandle(Unmanaged.WPFControlHost* host) {
        return *(HWND__**)((byte*)host + 8);
    }

    internal static HWND__* GetWpfWindowHandleAlt(Unmanaged.WPFControlHost* host) {
        return *(HWND__**)((byte*)host + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsWpfHostReady(Unmanaged.WPFControlHost* host) {
        return true;
    }

    internal static Managed.WPFControlHost GetWpfControlHost(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.WPFControlHost;
    }

    internal static Managed.WPFControlHost GetWpfControlHostAlt(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.WPFControlHost;
    }

    internal static Managed.IManagedObject GetManagedObject(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.IManagedObject;
    }

    internal static Managed.IManagedObject GetManagedObjectAlt(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.IManagedObject;
    }

    internal static Managed.IChildControlHost GetChildControlHost(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.IChildControlHost;
    }

    internal static Managed.Menu GetManagedMenu(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.Menu;
    }

    internal static Managed.Menu GetManagedMenuAlt(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.Menu;
    }

    internal static void InitializeAppId() {
        AppId = CreateStaticId();
    }

    /// <summary>
    /// Returns a fixed 20 whatever the state.
    /// </summary>
    internal static uint GetPreferredSize() {
        return 20u;
    }

    /// <summary>
    /// Creates the app container only while AppContainer is null, so later calls do nothing; if
    /// creation returns null the field stays null and the next call tries again. The new App is set
    /// to OnExplicitShutdown, so WPF ends it only when Shutdown is called, and it receives a new
    /// AppInterface as its services.
    /// </summary>
    internal static void InitializeAppOnce() {
        if (AppContainer == null) {
            AppContainer = CreateAppContainer();
            if (AppContainer != null) {
                WinAssembly.App app = GetGcHandleTarget((ManagedObjectBase*)AppContainer) as WinAssembly.App;
                app.ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;
                app.setAppServices(new Managed.AppInterface());
            }
        }
    }

    internal static WinAssembly.App GetAppObject(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as WinAssembly.App;
    }

    internal static WinAssembly.App GetAppObjectAlt(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as WinAssembly.App;
    }

    internal static void InitializeSystemAccessId() {
        SystemAccessId = CreateStaticId();
    }

    /// <summary>
    /// System-access and channel-view records keep their container pointer 4 bytes in, not 8 as the
    /// hosts do.
    /// </summary>
    internal static Managed.ObjectContainer* GetSystemAccessContainer(Unmanaged.WPFSystemAccess* access) {
        return *(Managed.ObjectContainer**)((byte*)access + 4);
    }

    /// <summary>
    /// Same allocate, create-handle, then set-target order as CreateControlHostContainer, here
    /// wrapping a new WPFSystemAccess.
    /// </summary>
    internal static Managed.ObjectContainer* CreateSystemAccessContainer() {
        Managed.ObjectContainer* memory = (Managed.ObjectContainer*)@new(8u);
        Managed.ObjectContainer* container = null;
        bool constructed = false;
        try {
            if (memory != null) {
                AllocGcHandle((ManagedObjectBase*)memory);
                container = memory;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete(memory);
            }
        }
        SetGcHandleTarget((ManagedObjectBase*)container, new Managed.WPFSystemAccess());
        return container;
    }

    internal static Managed.WPFSystemAccess GetSystemAccess(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.WPFSystemAccess;
    }

    internal static Managed.WPFSystemAccess GetSystemAccessAlt(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.WPFSystemAccess;
    }

    internal static void InitializeChannelViewId() {
        ChannelViewId = CreateStaticId();
    }

    internal static Managed.ObjectContainer* GetChannelViewContainer(Unmanaged.ChannelView* view) {
        return *(Managed.ObjectContainer**)((byte*)view + 4);
    }

    /// <summary>
    /// Copies the first 4 bytes of the pixel.
    /// </summary>
    internal static Utility.ImageBufferPixel* CopyImageBufferPixel(Utility.ImageBufferPixel* target, Utility.ImageBufferPixel* other) {
        *(int*)target = *(int*)other;
        return target;
    }

    /// <summary>
    /// Width is the first int and height the second; a negative stored value becomes a large
    /// unsigned number, e.g. -1 becomes 4294967295.
    /// </summary>
    internal static uint GetImageBufferWidth(Utility.ImageBuffer* buffer) {
        return (uint)((int*)buffer)[0];
    }

    internal static uint GetImageBufferHeight(Utility.ImageBuffer* buffer) {
        return (uint)((int*)buffer)[1];
    }

    /// <summary>
    /// view points inside a larger native object: its base Framework.Object starts 96 bytes before
    /// it and the container holder sits 8 bytes before it. The native object is created first, and
    /// only then does the managed ChannelView's create run.
    /// </summary>
    internal static void CreateChannelViewBridge(Unmanaged.ChannelView* view) {
        CreateFrameworkObject((Framework.Object*)((byte*)view - 96));
        ManagedObjectBase* holder = *(ManagedObjectBase**)((byte*)view - 8);
        (GetGcHandleTarget(holder) as Managed.ChannelView).create();
    }

    /// <summary>
    /// Updates the native caption binding first, then mirrors the text into the managed
    /// ChannelView. The string keeps its capacity at offset 20: at 8 or more the characters are on
    /// the heap and the first slot holds their address, below 8 they sit inline. Example: capacity
    /// 7 reads inline, capacity 20 follows the pointer. new string(char*) copies up to the
    /// terminator.
    /// </summary>
    internal static void SetChannelViewCaption(Unmanaged.ChannelView* view, std.StringBuffer* inCaption) {
        SetCaptionText((DataBinding.CaptionBinding*)((byte*)view - 1172), inCaption);
        char* text;
        if (8u <= *(uint*)((byte*)inCaption + 20)) {
            text = *(char**)inCaption;
        } else {
            text = (char*)inCaption;
        }
        ManagedObjectBase* holder = *(ManagedObjectBase**)((byte*)view - 8);
        (GetGcHandleTarget(holder) as Managed.ChannelView).Caption = new string(text);
    }

    /// <summary>
    /// Same pattern as SetChannelViewCaption, except the native tooltip is set on the base object
    /// 96 bytes before view.
    /// </summary>
    internal static void SetChannelViewTooltip(Unmanaged.ChannelView* view, std.StringBuffer* inTooltip) {
        SetObjectTooltip((Framework.Object*)((byte*)view - 96), inTooltip);
        char* text;
        if (8u <= *(uint*)((byte*)inTooltip + 20)) {
            text = *(char**)inTooltip;
        } else {
            text = (char*)inTooltip;
        }
        ManagedObjectBase* holder = *(ManagedObjectBase**)((byte*)view - 8);
        (GetGcHandleTarget(holder) as Managed.ChannelView).Tooltip = new string(text);
    }

    internal static Managed.ChannelView GetChannelView(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.ChannelView;
    }

    internal static Managed.ChannelView GetChannelViewAlt(Managed.ObjectContainer* container) {
        return GetGcHandleTarget((ManagedObjectBase*)container) as Managed.ChannelView;
    }

    /// <summary>
    /// Returns the wide buffer 4 bytes into value to its empty inline state: a heap block is freed
    /// only when capacity is 8 or more, then capacity becomes 7, length 0 and the first character
    /// null. Running it again on the reset buffer frees nothing.
    /// </summary>
    internal static void ResetStringBuffer(std.CompactString* value) {
        std.StringBuffer* buffer = (std.StringBuffer*)((byte*)value + 4);
        if (8u <= *(uint*)((byte*)buffer + 20)) {
            delete(*(void**)buffer);
        }
        *(int*)((byte*)buffer + 20) = 7;
        *(int*)((byte*)buffer + 16) = 0;
        *(short*)buffer = 0;
    }
}
