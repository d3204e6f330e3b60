internal partial class Module1 {
  internal static unsafe void delete(void* a, void* b) {
  }

  /// <summary>
  /// Stores a fresh id from CreateHandleId in win32ControlHostHandleId. Each Initialize…HandleId
  /// method below follows this one-line pattern for its own static field. Calling one again
  /// overwrites its field with whatever CreateHandleId returns next.
  /// </summary>
  internal static void InitializeWin32ControlHostHandleId() {
    win32ControlHostHandleId = CreateHandleId();
  }

  /// <summary>
  /// Copies the single sbyte at _Src into _Pdest, but only when _Pdest is non-null. _Src is
  /// dereferenced only inside that branch, so a null destination leaves both pointers untouched.
  /// _Alval is never read.
  /// </summary>
  internal static unsafe void AssignByte(std.CharAllocator* _Alval, sbyte* _Pdest, sbyte* _Src) {
    // _Ptr and _Ptr_container_ both alias _Pdest so the catch block can hand them to the
    // two-pointer delete overload.
    sbyte* _Ptr = _Pdest;
    void* _Ptr_container_ = _Pdest;
    try {
      if (_Pdest != null) {
        *_Pdest = *_Src;
      }
    }
    catch {
      // The null test repeats the guard from the try block, so delete is only reached for a
      // destination that was actually written to.
      if (_Pdest != null) {
        delete(_Ptr, _Ptr_container_);
      }
      // A bare throw rethrows the original exception with its stack trace intact, after the
      // cleanup above has run.
      throw;
    }
  }

  internal static unsafe void SetObjectAlpha(Cyrofen.Painter.Framework.Object* a, float alpha) {
  }

  internal static unsafe void ReleaseObject(Cyrofen.Painter.Framework.Object* a) {
  }

  /// <summary>
  /// MarshalAs U1 makes the bool cross to native callers as a single byte. The same attribute
  /// appears on every bool-returning method here.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool TryGetObjectSizeLimits(Cyrofen.Painter.Framework.Object* a, Cyrofen.Painter.Utility.Size* outMin, Cyrofen.Painter.Utility.Size* outMax) {
    // Returns false without writing to outMin or outMax. Callers must treat both sizes as unset
    // whenever the result is false, which here is every call.
    return false;
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool IsWin32HostValid(Cyrofen.Painter.Framework.Win.Unmanaged.Win32ControlHost* a) {
    // Returns true for every pointer passed in, including null, so no host is ever rejected by
    // this check.
    return true;
  }

  [System.Security.SecuritySafeCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe GcHandleHolder* AllocateGcHandle(GcHandleHolder* a) {
    *(long*)a = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt64();

    // Returning the same pointer lets callers use the holder directly. The factories below ignore
    // the return value and keep their own pointer.
    return a;
  }

  /// <summary>
  /// Rebuilds the GCHandle from the stored 64-bit value, frees it, and writes 0 back so the slot no
  /// longer names a live handle. After that, the target object is no longer kept alive by this
  /// holder.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void FreeGcHandle(GcHandleHolder* a) {
    System.Runtime.InteropServices.GCHandle h;
    // The cast chain long → IntPtr → GCHandle reverses the ToInt64 conversion done in
    // AllocateGcHandle.
    h = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(long*)a);
    // A second FreeGcHandle on the same holder would read the zero written below. GCHandle.Free on
    // that unallocated handle throws InvalidOperationException.
    h.Free();
    *(long*)a = 0;
  }

  /// <summary>
  /// Reads the managed object currently attached to the handle stored in the holder. It yields null
  /// between AllocateGcHandle and the first SetGcHandleTarget.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  unsafe internal static object GetGcHandleTarget(GcHandleHolder* a) {
    System.Runtime.InteropServices.GCHandle h;
    h = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(long*)a);
    return h.Target;
  }

  /// <summary>
  /// Builds the native-side container for a Win32 control host. It allocates an eight-byte block,
  /// stores a new GCHandle in it, then points that handle at a fresh managed ControlHost. The
  /// returned pointer is the only link native code keeps to the managed wrapper. All the
  /// Create…Container factories below run this same three-step sequence with their own wrapper
  /// type.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateWin32ControlHostContainer(Cyrofen.Painter.Framework.Win.Unmanaged.Win32ControlHost* inpBridge) {
    // Eight bytes hold exactly the 64-bit handle value, so the container is treated as a
    // GcHandleHolder by the casts that follow.
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    // result stays null unless the block was allocated and its handle was created.
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      // Guards against @new returning null. In that case, no handle is allocated and result keeps
      // its null value.
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      // If GCHandle.Alloc throws, the raw block is released with the one-argument delete and the
      // exception is rethrown, so no half-built container is returned.
      if (container != null) {
        delete(container);
      }
      throw;
    }

    // The managed wrapper is constructed and attached only after the handle exists. The normal
    // handle then keeps the wrapper reachable until FreeGcHandle runs. This factory casts
    // inpBridge to Framework.Object*, while the others pass their typed pointer straight to the
    // constructor.
    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.ControlHost((Cyrofen.Painter.Framework.Object*)inpBridge));
    return result;
  }

  /// <summary>
  /// Replaces the target of an already allocated handle. The handle value in the slot itself is not
  /// changed, so any native copy of the container pointer still resolves to the new object.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe GcHandleHolder* SetGcHandleTarget(GcHandleHolder* a, object t) {
    System.Runtime.InteropServices.GCHandle h;
    h = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(long*)a);
    h.Target = t;
    return a;
  }

  /// <summary>
  /// Same pattern as InitializeWin32ControlHostHandleId, here writing to wpfControlHostHandleId.
  /// </summary>
  internal static void InitializeWpfControlHostHandleId() {
    wpfControlHostHandleId = CreateHandleId();
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool IsWpfControlHostValid(Cyrofen.Painter.Framework.Win.Unmanaged.WPFControlHost* a) {
    // Every WPF host pointer, including null, is reported as valid.
    return true;
  }

  /// <summary>
  /// Same allocate, create-handle, set-target sequence as CreateWin32ControlHostContainer. The
  /// WPFControlHost wrapper receives the typed bridge pointer without a cast.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateWpfControlHostContainer(Cyrofen.Painter.Framework.Win.Unmanaged.WPFControlHost* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    // Attaching the target outside the try means the handle already exists when the wrapper
    // constructor runs.
    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.WPFControlHost(inpBridge));
    return result;
  }

  internal static void InitializeAppHandleId() {
    appHandleId = CreateHandleId();
  }

  /// <summary>
  /// Takes no bridge pointer. The managed App is constructed with no arguments and becomes the
  /// handle target.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateAppContainer() {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Assembly.App());
    return result;
  }

  internal static void InitializeWpfSystemAccessHandleId() {
    wpfSystemAccessHandleId = CreateHandleId();
  }

  /// <summary>
  /// Like CreateAppContainer, this builds a wrapper with no native bridge. The target is a new
  /// WPFSystemAccess.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateWpfSystemAccessContainer() {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.WPFSystemAccess());
    return result;
  }

  internal static void InitializeChannelViewHandleId() {
    channelViewHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for ChannelView, passing the typed bridge pointer to the managed ChannelView
  /// constructor.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateChannelViewContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ChannelView* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.ChannelView(inpBridge));
    return result;
  }

  internal static void InitializeImageListViewHandleId() {
    imageListViewHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for ImageListView, built with the same sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateImageListViewContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ImageListView* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.ImageListView(inpBridge));
    return result;
  }

  internal static void InitializeLayerViewHandleId() {
    layerViewHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for LayerView. The handle keeps the LayerView wrapper alive while native
  /// code holds the returned container.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateLayerViewContainer(Cyrofen.Painter.Framework.Win.Unmanaged.LayerView* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.LayerView(inpBridge));
    return result;
  }

  internal static void InitializeLibraryCollectionViewHandleId() {
    libraryCollectionViewHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for LibraryCollectionView, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateLibraryCollectionViewContainer(Cyrofen.Painter.Framework.Win.Unmanaged.LibraryCollectionView* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.LibraryCollectionView(inpBridge));
    return result;
  }

  internal static void InitializeLibraryViewHandleId() {
    libraryViewHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for LibraryView, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateLibraryViewContainer(Cyrofen.Painter.Framework.Win.Unmanaged.LibraryView* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.LibraryView(inpBridge));
    return result;
  }

  internal static void InitializeActiveImageHandleId() {
    activeImageHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for ActiveImage. Its wrapper is attached only after the handle is allocated.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateActiveImageContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ActiveImage* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.ActiveImage(inpBridge));
    return result;
  }

  internal static void InitializeBrushDabPreviewHandleId() {
    brushDabPreviewHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for BrushDabPreview, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateBrushDabPreviewContainer(Cyrofen.Painter.Framework.Win.Unmanaged.BrushDabPreview* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.BrushDabPreview(inpBridge));
    return result;
  }

  /// <summary>
  /// Unpacks a 32-bit pixel laid out as alpha, red, green, blue from the high byte down. For
  /// example, 0x80FF4020 gives a=128, r=255, g=64, b=32. Alpha needs no mask because shifting a
  /// uint right by 24 fills the upper bits with zeros.
  /// </summary>
  internal static unsafe void SplitColorChannels(uint pxSrc, uint* a, uint* r, uint* g, uint* b) {
    *a = pxSrc >> 24;
    *r = (pxSrc >> 16) & 255;
    *g = (pxSrc >> 8) & 255;
    *b = pxSrc & 255;
  }

  internal static void InitializeCheckBoxHandleId() {
    checkBoxHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for CheckBox, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateCheckBoxContainer(Cyrofen.Painter.Framework.Win.Unmanaged.CheckBox* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.CheckBox(inpBridge));
    return result;
  }

  internal static void InitializeColorIndicatorHandleId() {
    colorIndicatorHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for ColorIndicator, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateColorIndicatorContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ColorIndicator* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.ColorIndicator(inpBridge));
    return result;
  }

  internal static void InitializeColorMixerHandleId() {
    colorMixerHandleId = CreateHandleId();
  }

  /// <summary>
  /// Reinterprets the cursor description as a TMCStringUTF8 and passes it to SetCursorText. This
  /// relies on the string being stored at the very start of CursorDescription.
  /// </summary>
  internal static unsafe void ApplyCursorDescription(Cyrofen.Painter.Framework.CursorDescription* a) {
    SetCursorText((TMCStringUTF8*)a);
  }

  /// <summary>
  /// Container factory for ColorMixer, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateColorMixerContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ColorMixer* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.ColorMixer(inpBridge));
    return result;
  }

  internal static void InitializeColorSwatchStripHandleId() {
    colorSwatchStripHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for ColorSwatchStrip, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateColorSwatchStripContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ColorSwatchStrip* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.ColorSwatchStrip(inpBridge));
    return result;
  }

  internal static void InitializeColorWheelHandleId() {
    colorWheelHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for ColorWheel, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateColorWheelContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ColorWheel* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.ColorWheel(inpBridge));
    return result;
  }

  internal static void InitializeComboBoxHandleId() {
    comboBoxHandleId = CreateHandleId();
  }

  /// <summary>
  /// Forwards straight to TidyUintVector; no work of its own happens here.
  /// </summary>
  internal static unsafe void ClearStdBuffer(std.UintVector* a) {
    TidyUintVector(a);
  }

  /// <summary>
  /// Container factory for ComboBox, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateComboBoxContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ComboBox* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.ComboBox(inpBridge));
    return result;
  }

  /// <summary>
  /// The uint counterpart of AssignByte. It copies one value only when _Pdest is non-null, and it
  /// never reads _Alval.
  /// </summary>
  internal static unsafe void AssignUint(std.UintAllocator* _Alval, uint* _Pdest, uint* _Src) {
    uint* _Ptr = _Pdest;
    void* _Ptr_container_ = _Pdest;
    try {
      if (_Pdest != null) {
        *_Pdest = *_Src;
      }
    }
    catch {
      // The guard mirrors the try block, so cleanup only runs for a destination that was non-null.
      if (_Pdest != null) {
        delete(_Ptr, _Ptr_container_);
      }
      throw;
    }
  }

  internal static void InitializeContainerHandleId() {
    containerHandleId = CreateHandleId();
  }

  /// <summary>
  /// Together with GetContainerMinAlpha, this gives every container an alpha range of 0.2 to 1. The
  /// pointer argument is not read.
  /// </summary>
  internal static unsafe float GetContainerMaxAlpha(Cyrofen.Painter.Framework.Win.Unmanaged.Container* a) {
    return 1f;
  }

  /// <summary>
  /// The lower bound stays above zero, so a container limited to this range is never fully
  /// transparent.
  /// </summary>
  internal static unsafe float GetContainerMinAlpha(Cyrofen.Painter.Framework.Win.Unmanaged.Container* a) {
    return 0.2f;
  }

  /// <summary>
  /// Container factory for the generic Container wrapper, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateGenericContainer(Cyrofen.Painter.Framework.Win.Unmanaged.Container* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.Container(inpBridge));
    return result;
  }

  internal static void InitializeCustomPaletteButtonHandleId() {
    customPaletteButtonHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for CustomPaletteButton, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateCustomPaletteButtonContainer(Cyrofen.Painter.Framework.Win.Unmanaged.CustomPaletteButton* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.CustomPaletteButton(inpBridge));
    return result;
  }

  internal static void InitializeDividerHandleId() {
    dividerHandleId = CreateHandleId();
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool IsSameIterator(std.ListIterator* a, std.ListIterator* _Right) {
    return *(long*)a == *(long*)_Right;
  }

  /// <summary>
  /// Reads the node pointer stored at offset 0 of the const iterator.
  /// </summary>
  internal static unsafe std.ListNode._Node* GetIteratorNode(std.ListConstIterator* a) {
    return *(std.ListNode._Node**)a;
  }

  /// <summary>
  /// Reinterprets the list object as a ListValue and hands it to DestroyList.
  /// </summary>
  internal static unsafe void DestroyListNode(std.ListObject* a) {
    DestroyList((std.ListValue*)a);
  }

  /// <summary>
  /// Frees the single node at _Ptr. count is not read, so a count of zero or more than one makes no
  /// difference.
  /// </summary>
  internal static unsafe void DeallocateNode(std.ListNodeAllocator* a, std.ListNode._Node* _Ptr, ulong count) {
    delete((void*)_Ptr);
  }

  /// <summary>
  /// Advances the iterator in place through its const form and returns the same pointer, so the
  /// result can be chained like a prefix increment.
  /// </summary>
  internal static unsafe std.ListIterator* IncrementIterator(std.ListIterator* a) {
    IncrementListIterator((std.ListConstIterator*)a);
    return a;
  }

  /// <summary>
  /// Returns the node address retyped as a pointer to its first field. Writing through it replaces
  /// the link stored at the start of the node.
  /// </summary>
  internal static unsafe std.ListNode._Node** GetNodeLinkAddress(std.ListNode._Node* _Pnode) {
    return (std.ListNode._Node**)_Pnode;
  }

  /// <summary>
  /// Container factory for Divider, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateDividerContainer(Cyrofen.Painter.Framework.Win.Unmanaged.Divider* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.Divider(inpBridge));
    return result;
  }

  internal static void InitializeDockPaletteHandleId() {
    dockPaletteHandleId = CreateHandleId();
  }

  internal static void InitializeFlyoutHandleId() {
    flyoutHandleId = CreateHandleId();
  }

  /// <summary>
  /// Casts the unmanaged-side Flyout to the framework Flyout type and disposes it through
  /// DisposeFlyout.
  /// </summary>
  internal static unsafe void DisposeFlyoutWrapper(Cyrofen.Painter.Framework.Win.Unmanaged.Flyout* a) {
    DisposeFlyout((Cyrofen.Painter.Framework.Flyout*)a);
  }

  /// <summary>
  /// Container factory for Flyout, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateFlyoutContainer(Cyrofen.Painter.Framework.Win.Unmanaged.Flyout* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.Flyout(inpBridge));
    return result;
  }

  internal static void InitializeDropDownSliderHandleId() {
    dropDownSliderHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for DropDownSlider, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateDropDownSliderContainer(Cyrofen.Painter.Framework.Win.Unmanaged.DropDownSlider* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.DropDownSlider(inpBridge));
    return result;
  }

  internal static void InitializeGroupBoxHandleId() {
    groupBoxHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for GroupBox, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateGroupBoxContainer(Cyrofen.Painter.Framework.Win.Unmanaged.GroupBox* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.GroupBox(inpBridge));
    return result;
  }

  internal static void InitializeImageButtonHandleId() {
    imageButtonHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for ImageButton, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateImageButtonContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ImageButton* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.ImageButton(inpBridge));
    return result;
  }

  internal static void InitializeLabelHandleId() {
    labelHandleId = CreateHandleId();
  }

  internal static unsafe void ResetLabel(Cyrofen.Painter.Framework.Win.Unmanaged.Label* a) {
  }

  internal static unsafe void SetLabelAlignment(Cyrofen.Painter.Framework.Win.Unmanaged.Label* a, int size, Cyrofen.Painter.Utility.TextAlignment.TextAlignmentOptions just) {
  }

  /// <summary>
  /// Container factory for Label, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateLabelContainer(Cyrofen.Painter.Framework.Win.Unmanaged.Label* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.Label(inpBridge));
    return result;
  }

  internal static void InitializeListBoxHandleId() {
    listBoxHandleId = CreateHandleId();
  }

  /// <summary>
  /// Default list box size is 120 by 23, returned as constants. The pointer argument is not read.
  /// </summary>
  internal static unsafe int GetListBoxDefaultWidth(Cyrofen.Painter.Framework.Win.Unmanaged.ListBox* a) {
    return 120;
  }

  internal static unsafe int GetListBoxDefaultHeight(Cyrofen.Painter.Framework.Win.Unmanaged.ListBox* a) {
    return 23;
  }

  /// <summary>
  /// Container factory for ListBox, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateListBoxContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ListBox* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.ListBox(inpBridge));
    return result;
  }

  internal static void InitializeMaskedEditHandleId() {
    maskedEditHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for MaskedEdit, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateMaskedEditContainer(Cyrofen.Painter.Framework.Win.Unmanaged.MaskedEdit* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.MaskedEdit(inpBridge));
    return result;
  }

  /// <summary>
  /// Writes a fresh id from CreateHandleId into dld, in the same way the named initializers fill
  /// their fields.
  /// </summary>
  internal static void InitializeHandleSlot29() {
    dld = CreateHandleId();
  }

  internal static void InitializePanelHandleId() {
    panelHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for Panel, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreatePanelContainer(Cyrofen.Painter.Framework.Win.Unmanaged.Panel* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.Panel(inpBridge));
    return result;
  }

  internal static void InitializeRadioButtonHandleId() {
    radioButtonHandleId = CreateHandleId();
  }

  /// <summary>
  /// Container factory for RadioButton, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateRadioButtonContainer(Cyrofen.Painter.Framework.Win.Unmanaged.RadioButton* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.RadioButton(inpBridge));
    return result;
  }

  internal static void InitializeSelectorHandleId() {
    selectorHandleId = CreateHandleId();
  }

  /// <summary>
  /// Retypes the unmanaged-side Selector as the framework Selector and passes it to
  /// DisposeSelector.
  /// </summary>
  internal static unsafe void DisposeSelectorWrapper(Cyrofen.Painter.Framework.Win.Unmanaged.Selector* a) {
    DisposeSelector((Cyrofen.Painter.Framework.Selector*)a);
  }

  /// <summary>
  /// Container factory for Selector, following the shared sequence.
  /// </summary>
  internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateSelectorContainer(Cyrofen.Painter.Framework.Win.Unmanaged.Selector* inpBridge) {
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8ul);
    Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result = null;
    try {
      if (container != null) {
        AllocateGcHandle((GcHandleHolder*)container);
        result = container;
      }
    }
    catch {
      if (container != null) {
        delete(container);
      }
      throw;
    }

    SetGcHandleTarget((GcHandleHolder*)result, new Cyrofen.Painter.Framework.Win.Managed.Selector(inpBridge));
    return result;
  }

  internal static void InitializeSimpleButtonHandleId() {
    simpleButtonHandleId = CreateHandleId();
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool IsSimpleButtonChecked(Cyrofen.Painter.Framework.Win.Unmanaged.SimpleButton* a) {
    return false;
  }

  internal static unsafe void SetSimpleButtonState(Cyrofen.Painter.Framework.Win.Unmanaged.SimpleButton* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool b) {
  }
}
