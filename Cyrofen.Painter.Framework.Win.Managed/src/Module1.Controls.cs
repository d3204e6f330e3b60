/*
 * Connects unmanaged control objects to their managed wrapper controls, and supplies small field
 * accessors for that bridge. Each Create*Container routine allocates an 8-byte container, gives it
 * a GC handle, and makes a new managed wrapper, built from the unmanaged bridge pointer, the
 * target of that handle. Every Get*Container accessor reads a container pointer stored 4 bytes
 * into the unmanaged object, and the As* functions turn a container back into its wrapper through
 * GetGcHandleTarget and an `as` cast. The tab group methods first update the native base object
 * and then pass the change on to the managed wrapper. The remaining helpers store CreateSlot
 * results in static fields, decode flag bits, split packed colors and read list node and iterator
 * fields at fixed byte offsets.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Reads the pointer-sized field 44 bytes past the start of the native record. Nothing is
    /// checked before the dereference, so the record must be live.
    /// </summary>
    internal static unsafe Cyrofen.Painter.DataBinding.RecordHandle* GetRecordHandle(Cyrofen.Painter.DataBinding.NativeRecord* self)
    {
        return *(Cyrofen.Painter.DataBinding.RecordHandle**)((nint)self + 44);
    }
    /// <summary>
    /// Resolves the container's GC handle and casts the target with `as`. A target of any other
    /// type yields null rather than an exception, so callers must check the result before using it.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.Label AsLabel(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.Label;
    }
    /// <summary>
    /// Has the same body as AsLabel, so both return the same wrapper for the same container.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.Label AsLabelAlternate(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.Label;
    }
    /// <summary>
    /// Treats the native value as holding a single pointer in its first field and returns that
    /// stored pointer itself.
    /// </summary>
    internal static unsafe std.NarrowString* ReadNativePointer(std.NativeValue* v)
    {
        return *(std.NarrowString**)v;
    }
    /// <summary>
    /// Writes the width into the first 4 bytes and the height into the next 4, then returns self so
    /// calls can be chained. For example, SetSize(s, 120, 23) leaves 120 at offset 0 and 23 at
    /// offset 4. There are no range checks, so negative values are stored as given.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Utility.Size* SetSize(Cyrofen.Painter.Utility.Size* self, int inWidth, int inHeight)
    {
        *(int*)self = inWidth;
        *(int*)((nint)self + 4) = inHeight;
        return self;
    }
    internal static void InitializeListBoxSlot()
    {
        // Each call overwrites listBoxSlot with a fresh CreateSlot result, so after a second call
        // only the second slot is stored.
        listBoxSlot = CreateSlot();
    }
    /// <summary>
    /// Returns the address 3156 bytes into the list box instead of reading a pointer there. The
    /// item store is therefore embedded in the list box and lives exactly as long as it does.
    /// </summary>
    internal static unsafe std.ListBoxItems* GetListBoxItemStore(Cyrofen.Painter.Framework.ListBox* self)
    {
        return (std.ListBoxItems*)((nint)self + 3156);
    }
    /// <summary>
    /// Reads the managed container pointer held 4 bytes into the unmanaged list box. Every
    /// Get*Container accessor in this class uses this same offset.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetListBoxContainer(Cyrofen.Painter.Framework.Win.Unmanaged.ListBox* self)
    {
        return *(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer**)((nint)self + 4);
    }
    /// <summary>
    /// Returns the pointer held in the first field of the native string, without touching the
    /// characters it points to.
    /// </summary>
    internal static unsafe Cyrofen.Painter.DataBinding.WString* GetNativeStringValue(std.NativeString* self)
    {
        return *(Cyrofen.Painter.DataBinding.WString**)self;
    }
    /// <summary>
    /// The `as` cast yields null when the handle target is not a managed ListBox.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ListBox AsListBox(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.ListBox;
    }
    /// <summary>
    /// Same body as AsListBox.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ListBox AsListBoxAlternate(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.ListBox;
    }
    /// <summary>
    /// Overwrites maskedEditSlot with a fresh CreateSlot result on every call.
    /// </summary>
    internal static void InitializeMaskedEditSlot()
    {
        maskedEditSlot = CreateSlot();
    }
    /// <summary>
    /// Tests only bit 0 of the alignment word. For example, a word of 33 (binary 100001) has bit 0
    /// set and returns true, while 32 returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAlignedLeft(Cyrofen.Painter.Utility.TextAlignment* self)
    {
        return (byte)(*(int*)self & 1) != 0;
    }
    /// <summary>
    /// Shifts the alignment word right by 5 and keeps the lowest bit, so only bit 5 decides the
    /// result. A word of 33 gives 33 &gt;&gt;&gt; 5 = 1 and returns true, while 31 gives 0 and
    /// returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TestAlignmentBit5(Cyrofen.Painter.Utility.TextAlignment* self)
    {
        return (byte)(*(int*)self >>> 5 & 1) != 0;
    }
    /// <summary>
    /// The masked edit pointer points into a larger object, and fixed negative offsets reach its
    /// other parts. Those are the formatter 484 bytes back, the data listener 3636 bytes back and
    /// the framework Object 480 bytes back.
    /// </summary>
    internal static unsafe void DisposeMaskedEdit(Cyrofen.Painter.Framework.MaskedEdit* self)
    {
        // Detaches the listener from the formatter before the Object base routine runs. The
        // formatter therefore no longer refers to this listener during the rest of the teardown.
        RemoveFormatterListener((Cyrofen.Painter.Framework.FormatterObject*)((nint)self - 484), (Cyrofen.Painter.DataBinding.IDataListener*)((nint)self - 3636));
        InvokeObjectBase((Cyrofen.Painter.Framework.Object*)((nint)self - 480));
    }
    /// <summary>
    /// Reports true for every masked edit and never reads self.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMaskedEditEnabled(Cyrofen.Painter.Framework.MaskedEdit* self)
    {
        return true;
    }
    /// <summary>
    /// Reads the container pointer 4 bytes into the unmanaged masked edit.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetMaskedEditContainer(Cyrofen.Painter.Framework.Win.Unmanaged.MaskedEdit* self)
    {
        return *(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer**)((nint)self + 4);
    }
    /// <summary>
    /// Yields null when the handle target is not a managed MaskedEdit.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.MaskedEdit AsMaskedEdit(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.MaskedEdit;
    }
    /// <summary>
    /// Same body as AsMaskedEdit.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.MaskedEdit AsMaskedEditAlternate(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.MaskedEdit;
    }
    /// <summary>
    /// Returns the handle target when it is a TextBox or a subclass of one, and null otherwise.
    /// </summary>
    internal static unsafe System.Windows.Controls.TextBox GetTextBoxControl(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as System.Windows.Controls.TextBox;
    }
    /// <summary>
    /// Overwrites slotC with a fresh CreateSlot result on every call.
    /// </summary>
    internal static void InitializeSlotC()
    {
        slotC = CreateSlot();
    }
    /// <summary>
    /// 2048 is 1 &lt;&lt; 11, so the mask keeps only bit 11. A style word of 2049 returns true and
    /// a word of 1 returns false, whatever the other bits hold.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasCollapsibleStyle(Cyrofen.Painter.Framework.Palette.WindowStyle* self)
    {
        return (byte)((*(int*)self & 2048) == 2048 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Overwrites panelSlot with a fresh CreateSlot result on every call.
    /// </summary>
    internal static void InitializePanelSlot()
    {
        panelSlot = CreateSlot();
    }
    /// <summary>
    /// Returns false for every panel and never reads self.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPanelCollapsed(Cyrofen.Painter.Framework.Panel* self)
    {
        return false;
    }
    /// <summary>
    /// Reads the layout pointer 3164 bytes into the panel with no null check. The result is the
    /// PanelLayout that GetTabGroupLayout takes as its input.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.PanelLayout* GetPanelLayout(Cyrofen.Painter.Framework.Panel* self)
    {
        return *(Cyrofen.Painter.Framework.PanelLayout**)((nint)self + 3164);
    }
    /// <summary>
    /// Reads the container pointer 4 bytes into the unmanaged panel.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetPanelContainer(Cyrofen.Painter.Framework.Win.Unmanaged.Panel* self)
    {
        return *(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer**)((nint)self + 4);
    }
    /// <summary>
    /// Yields null when the handle target is not a managed Panel.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.Panel AsPanel(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.Panel;
    }
    /// <summary>
    /// Same body as AsPanel.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.Panel AsPanelAlternate(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.Panel;
    }
    /// <summary>
    /// Overwrites radioButtonSlot with a fresh CreateSlot result on every call.
    /// </summary>
    internal static void InitializeRadioButtonSlot()
    {
        radioButtonSlot = CreateSlot();
    }
    internal static unsafe void OnRadioButtonMouseEnter(Cyrofen.Painter.Framework.RadioButton* self, Cyrofen.Painter.Framework.MouseResponder* inpSender)
    {
    }
    internal static unsafe void OnRadioButtonMouseLeave(Cyrofen.Painter.Framework.RadioButton* self, Cyrofen.Painter.Framework.MouseResponder* inpSender)
    {
    }
    internal static unsafe void OnRadioButtonMouseDown(Cyrofen.Painter.Framework.RadioButton* self, Cyrofen.Painter.Framework.MouseResponder* inpSender)
    {
    }
    internal static unsafe void OnRadioButtonMouseUp(Cyrofen.Painter.Framework.RadioButton* self, Cyrofen.Painter.Framework.MouseResponder* inpSender)
    {
    }
    /// <summary>
    /// Reads the managed handle pointer 3220 bytes into the unmanaged radio button, not the
    /// container at offset 4, and forwards the checked state to the wrapper. If the target is not a
    /// managed RadioButton, `as` gives null and the call throws NullReferenceException.
    /// </summary>
    internal static unsafe void SetRadioButtonChecked(Cyrofen.Painter.Framework.Win.Unmanaged.RadioButton* self, [MarshalAs(UnmanagedType.U1)] bool inChecked)
    {
        (GetGcHandleTarget(*(ManagedObjectBase**)((nint)self + 3220)) as Cyrofen.Painter.Framework.Win.Managed.RadioButton).setChecked(inChecked);
    }
    /// <summary>
    /// Queries the same wrapper that SetRadioButtonChecked writes to, so the checked state is read
    /// from the managed control rather than from native memory. A target of the wrong type makes it
    /// throw in the same way.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRadioButtonChecked(Cyrofen.Painter.Framework.Win.Unmanaged.RadioButton* self)
    {
        return (GetGcHandleTarget(*(ManagedObjectBase**)((nint)self + 3220)) as Cyrofen.Painter.Framework.Win.Managed.RadioButton).isChecked();
    }
    /// <summary>
    /// Reads the container pointer 4 bytes into the unmanaged radio button.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetRadioButtonContainer(Cyrofen.Painter.Framework.Win.Unmanaged.RadioButton* self)
    {
        return *(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer**)((nint)self + 4);
    }
    /// <summary>
    /// Yields null when the handle target is not a managed RadioButton.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.RadioButton AsRadioButton(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.RadioButton;
    }
    /// <summary>
    /// Same body as AsRadioButton.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.RadioButton AsRadioButtonAlternate(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.RadioButton;
    }
    /// <summary>
    /// Overwrites searchBoxSlot with a fresh CreateSlot result on every call.
    /// </summary>
    internal static void InitializeSearchBoxSlot()
    {
        searchBoxSlot = CreateSlot();
    }
    /// <summary>
    /// Reads the container pointer 4 bytes into the unmanaged search box.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetSearchBoxContainer(Cyrofen.Painter.Framework.Win.Unmanaged.SearchBox* self)
    {
        return *(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer**)((nint)self + 4);
    }
    /// <summary>
    /// Allocates the container, attaches a GC handle to it, and only then makes a new managed
    /// SearchBox, built from inpBridge, the handle's target. The handle has to exist before
    /// SetGcHandleTarget runs.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateSearchBoxContainer(Cyrofen.Painter.Framework.Win.Unmanaged.SearchBox* inpBridge)
    {
        // Requests 8 bytes from the native allocator, and that request may return null.
        Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8u);
        // completed stays false only if AllocGcHandle throws. In that case the finally block frees
        // the raw block instead of leaking it, and the exception still reaches the caller.
        bool completed = false;
        Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result;
        try
        {
            if (container != null)
            {
                AllocGcHandle((ManagedObjectBase*)container);
                result = container;
            }
            else
            {
                // If allocation returned null, result is null, and that null is what
                // SetGcHandleTarget receives below.
                result = null;
            }
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)container);
            }
        }
        // Runs after the try/finally, so the wrapper is constructed only once the container and
        // its handle exist.
        SetGcHandleTarget((ManagedObjectBase*)result, new Cyrofen.Painter.Framework.Win.Managed.SearchBox(inpBridge));
        return result;
    }
    /// <summary>
    /// Yields null when the handle target is not a managed SearchBox.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.SearchBox AsSearchBox(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.SearchBox;
    }
    /// <summary>
    /// Same body as AsSearchBox.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.SearchBox AsSearchBoxAlternate(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.SearchBox;
    }
    /// <summary>
    /// Overwrites selectorSlot with a fresh CreateSlot result on every call.
    /// </summary>
    internal static void InitializeSelectorSlot()
    {
        selectorSlot = CreateSlot();
    }
    /// <summary>
    /// Reads a single byte 3584 bytes into the selector. Any nonzero value counts as active, not
    /// only 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSelectorActive(Cyrofen.Painter.Framework.Selector* self)
    {
        return *(byte*)((nint)self + 3584) != 0;
    }
    /// <summary>
    /// Reads the container pointer 4 bytes into the unmanaged selector.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetSelectorContainer(Cyrofen.Painter.Framework.Win.Unmanaged.Selector* self)
    {
        return *(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer**)((nint)self + 4);
    }
    /// <summary>
    /// Passes the unmanaged Selector to the framework routine at the same address. This differs
    /// from the masked edit and tab group paths, which shift the pointer before calling base code.
    /// </summary>
    internal static unsafe void ClearSelector(Cyrofen.Painter.Framework.Win.Unmanaged.Selector* self)
    {
        ClearSelectorBase((Cyrofen.Painter.Framework.Selector*)self);
    }
    /// <summary>
    /// Yields null when the handle target is not a managed Selector.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.Selector AsSelector(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.Selector;
    }
    /// <summary>
    /// Same body as AsSelector.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.Selector AsSelectorAlternate(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.Selector;
    }
    internal static unsafe void WriteDetailValue(ZalviTix.Detail.DetailRecord* self, std.NativeValue* v)
    {
    }
    /// <summary>
    /// Returns a fixed 8 whatever self holds.
    /// </summary>
    internal static unsafe uint GetDetailValueSize(ZalviTix.Detail.DetailRecord* self)
    {
        return 8u;
    }
    /// <summary>
    /// Overwrites simpleButtonSlot with a fresh CreateSlot result on every call.
    /// </summary>
    internal static void InitializeSimpleButtonSlot()
    {
        simpleButtonSlot = CreateSlot();
    }
    /// <summary>
    /// Returns the address of the event embedded 96 bytes into the button, not a pointer read from
    /// there. The event therefore shares the button's lifetime.
    /// </summary>
    internal static unsafe Cyrofen.Painter.DataBinding.IEvent* GetSimpleButtonEvent(Cyrofen.Painter.Framework.SimpleButton* self)
    {
        return (Cyrofen.Painter.DataBinding.IEvent*)((nint)self + 96);
    }
    /// <summary>
    /// Reads the container pointer 4 bytes into the unmanaged button.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetSimpleButtonContainer(Cyrofen.Painter.Framework.Win.Unmanaged.SimpleButton* self)
    {
        return *(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer**)((nint)self + 4);
    }
    /// <summary>
    /// Returns false for every button and never reads self.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSimpleButtonPressed(Cyrofen.Painter.Framework.Win.Unmanaged.SimpleButton* self)
    {
        return false;
    }
    internal static unsafe void SetSimpleButtonPressed(Cyrofen.Painter.Framework.Win.Unmanaged.SimpleButton* self, [MarshalAs(UnmanagedType.U1)] bool pressed)
    {
    }
    /// <summary>
    /// Uses the same allocate, attach handle, then set target sequence as CreateSearchBoxContainer,
    /// with a managed SimpleButton as the target.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateSimpleButtonContainer(Cyrofen.Painter.Framework.Win.Unmanaged.SimpleButton* inpBridge)
    {
        Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8u);
        bool completed = false;
        Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result;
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
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)container);
            }
        }
        // The managed SimpleButton is built from inpBridge only after the handle exists.
        SetGcHandleTarget((ManagedObjectBase*)result, new Cyrofen.Painter.Framework.Win.Managed.SimpleButton(inpBridge));
        return result;
    }
    /// <summary>
    /// Yields null when the handle target is not a managed SimpleButton.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.SimpleButton AsSimpleButton(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.SimpleButton;
    }
    /// <summary>
    /// Same body as AsSimpleButton.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.SimpleButton AsSimpleButtonAlternate(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.SimpleButton;
    }
    internal static unsafe void WriteDetailEntry(ZalviTix.Detail.DetailEntry* self, std.NativeValue* v)
    {
    }
    /// <summary>
    /// Returns a fixed 4 whatever self holds.
    /// </summary>
    internal static unsafe uint GetDetailEntrySize(ZalviTix.Detail.DetailEntry* self)
    {
        return 4u;
    }
    /// <summary>
    /// Overwrites sliderSlot with a fresh CreateSlot result on every call.
    /// </summary>
    internal static void InitializeSliderSlot()
    {
        sliderSlot = CreateSlot();
    }
    /// <summary>
    /// Reads the container pointer 4 bytes into the unmanaged slider.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetSliderContainer(Cyrofen.Painter.Framework.Win.Unmanaged.Slider* self)
    {
        return *(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer**)((nint)self + 4);
    }
    /// <summary>
    /// Uses the same allocate, attach handle, then set target sequence, with a managed Slider built
    /// from inpBridge as the target.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateSliderContainer(Cyrofen.Painter.Framework.Win.Unmanaged.Slider* inpBridge)
    {
        Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8u);
        bool completed = false;
        Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result;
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
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                // Frees the raw 8-byte block only when handle allocation threw, so a container is
                // never returned without its handle.
                delete((void*)container);
            }
        }
        SetGcHandleTarget((ManagedObjectBase*)result, new Cyrofen.Painter.Framework.Win.Managed.Slider(inpBridge));
        return result;
    }
    /// <summary>
    /// Yields null when the handle target is not a managed Slider.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.Slider AsSlider(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.Slider;
    }
    /// <summary>
    /// Same body as AsSlider.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.Slider AsSliderAlternate(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.Slider;
    }
    /// <summary>
    /// Overwrites staticImageSlot with a fresh CreateSlot result on every call.
    /// </summary>
    internal static void InitializeStaticImageSlot()
    {
        staticImageSlot = CreateSlot();
    }
    /// <summary>
    /// Reads the container pointer 4 bytes into the unmanaged static image.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetStaticImageContainer(Cyrofen.Painter.Framework.Win.Unmanaged.StaticImage* self)
    {
        return *(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer**)((nint)self + 4);
    }
    /// <summary>
    /// Uses the same allocate, attach handle, then set target sequence, with a managed StaticImage
    /// built from inpBridge as the target.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateStaticImageContainer(Cyrofen.Painter.Framework.Win.Unmanaged.StaticImage* inpBridge)
    {
        Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8u);
        bool completed = false;
        Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result;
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
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)container);
            }
        }
        SetGcHandleTarget((ManagedObjectBase*)result, new Cyrofen.Painter.Framework.Win.Managed.StaticImage(inpBridge));
        return result;
    }
    /// <summary>
    /// Yields null when the handle target is not a managed StaticImage.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.StaticImage AsStaticImage(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.StaticImage;
    }
    /// <summary>
    /// Same body as AsStaticImage.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.StaticImage AsStaticImageAlternate(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.StaticImage;
    }
    /// <summary>
    /// Overwrites tabGroupSlot with a fresh CreateSlot result on every call.
    /// </summary>
    internal static void InitializeTabGroupSlot()
    {
        tabGroupSlot = CreateSlot();
    }
    /// <summary>
    /// Reads the pointer 144 bytes into the panel layout. Together with the next two accessors it
    /// walks from PanelLayout to TabGroupLayout and then to its control or palette layout, each
    /// step a plain dereference with no null check.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.TabGroupLayout* GetTabGroupLayout(Cyrofen.Painter.Framework.PanelLayout* self)
    {
        return *(Cyrofen.Painter.Framework.TabGroupLayout**)((nint)self + 144);
    }
    /// <summary>
    /// Reads the control pointer 52 bytes into the tab group layout.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.TabGroupControl* GetTabGroupControl(Cyrofen.Painter.Framework.TabGroupLayout* self)
    {
        return *(Cyrofen.Painter.Framework.TabGroupControl**)((nint)self + 52);
    }
    /// <summary>
    /// Reads the palette layout pointer 88 bytes into the tab group layout.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.PaletteLayout* GetPaletteLayout(Cyrofen.Painter.Framework.TabGroupLayout* self)
    {
        return *(Cyrofen.Painter.Framework.PaletteLayout**)((nint)self + 88);
    }
    /// <summary>
    /// First runs the framework Object base routine 616 bytes before self. It then asks the managed
    /// wrapper, found through the handle pointer 8 bytes before self, to create itself, so the
    /// managed control is built after the native base step.
    /// </summary>
    internal static unsafe void InitializeTabGroupControl(Cyrofen.Painter.Framework.Win.Unmanaged.TabGroupControl* self)
    {
        InvokeObjectBase((Cyrofen.Painter.Framework.Object*)((nint)self - 616));
        (GetGcHandleTarget(*(ManagedObjectBase**)((nint)self - 8)) as Cyrofen.Painter.Framework.Win.Managed.TabGroupControl).create();
    }
    /// <summary>
    /// Updates the native caption binding 1692 bytes before self first, then copies the same text
    /// into the managed wrapper's Caption.
    /// </summary>
    internal static unsafe void SetTabGroupCaption(Cyrofen.Painter.Framework.Win.Unmanaged.TabGroupControl* self, std.StringBuffer* inCaption)
    {
        SetCaptionBindingText((Cyrofen.Painter.DataBinding.CaptionBinding*)((nint)self - 1692), inCaption);
        // new string(char*) copies characters up to the first null, so the text must be
        // null-terminated in either layout.
        char* text;
        // When the 32-bit field at offset 20 is 8 or more, the text is read through the pointer in
        // the first field. Otherwise the buffer's own bytes are read as the text. For example, a
        // value of 7 reads inline text, while 15 follows the pointer.
        if (8u <= (uint)(*(int*)((nint)inCaption + 20)))
        {
            text = *(char**)inCaption;
        }
        else
        {
            text = (char*)inCaption;
        }
        (GetGcHandleTarget(*(ManagedObjectBase**)((nint)self - 8)) as Cyrofen.Painter.Framework.Win.Managed.TabGroupControl).Caption = new string(text);
    }
    /// <summary>
    /// Follows the same two-step update as the caption, but the native side goes through the Object
    /// tooltip routine 616 bytes before self.
    /// </summary>
    internal static unsafe void SetTabGroupTooltip(Cyrofen.Painter.Framework.Win.Unmanaged.TabGroupControl* self, std.StringBuffer* inTooltip)
    {
        SetObjectTooltip((Cyrofen.Painter.Framework.Object*)((nint)self - 616), inTooltip);
        char* text;
        // Uses the same offset-20 test as the caption to choose between the pointed-to text and
        // the inline text.
        if (8u <= (uint)(*(int*)((nint)inTooltip + 20)))
        {
            text = *(char**)inTooltip;
        }
        else
        {
            text = (char*)inTooltip;
        }
        (GetGcHandleTarget(*(ManagedObjectBase**)((nint)self - 8)) as Cyrofen.Painter.Framework.Win.Managed.TabGroupControl).Tooltip = new string(text);
    }
    /// <summary>
    /// The native base decides whether the move happens. The managed wrapper, found through the
    /// handle pointer 3764 bytes into self, is told only when that call returns true. For example,
    /// if MoveTabBase(self, 2, 0) returns false, the managed tabs stay as they were and false is
    /// returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MoveTabGroupTab(Cyrofen.Painter.Framework.Win.Unmanaged.TabGroupControl* self, uint srcIndex, uint dstIndex)
    {
        bool moved = MoveTabBase((Cyrofen.Painter.Framework.TabGroupControl*)self, srcIndex, dstIndex);
        if (moved)
        {
            (GetGcHandleTarget(*(ManagedObjectBase**)((nint)self + 3764)) as Cyrofen.Painter.Framework.Win.Managed.TabGroupControl).moveTab(srcIndex, dstIndex);
        }
        return moved;
    }
    /// <summary>
    /// Unlike a move, the selection is passed on to the managed wrapper after every native call,
    /// with inIndex and expandIfCollapsed unchanged.
    /// </summary>
    internal static unsafe void SelectTabGroupIndex(Cyrofen.Painter.Framework.Win.Unmanaged.TabGroupControl* self, uint inIndex, [MarshalAs(UnmanagedType.U1)] bool expandIfCollapsed)
    {
        SelectTabIndexBase((Cyrofen.Painter.Framework.TabGroupControl*)self, inIndex, expandIfCollapsed);
        (GetGcHandleTarget(*(ManagedObjectBase**)((nint)self + 3764)) as Cyrofen.Painter.Framework.Win.Managed.TabGroupControl).selectTabIndex(inIndex, expandIfCollapsed);
    }
    /// <summary>
    /// Closes the tab natively first and then closes the same index in the managed wrapper, so both
    /// sides drop the same tab.
    /// </summary>
    internal static unsafe void CloseTabGroupIndex(Cyrofen.Painter.Framework.Win.Unmanaged.TabGroupControl* self, uint inIndex)
    {
        CloseTabIndexBase((Cyrofen.Painter.Framework.TabGroupControl*)self, inIndex);
        (GetGcHandleTarget(*(ManagedObjectBase**)((nint)self + 3764)) as Cyrofen.Painter.Framework.Win.Managed.TabGroupControl).closeTabIndex(inIndex);
    }
    /// <summary>
    /// Passes the collapsed flag to the native tab group base routine.
    /// </summary>
    internal static unsafe void SetTabGroupCollapsed(Cyrofen.Painter.Framework.Win.Unmanaged.TabGroupControl* self, [MarshalAs(UnmanagedType.U1)] bool collapsed)
    {
        SetCollapsedBase((Cyrofen.Painter.Framework.TabGroupControl*)self, collapsed);
        GetGcHandleTarget(*(ManagedObjectBase**)((nint)self + 3764));
    }
    /// <summary>
    /// Reads the container pointer 4 bytes into the unmanaged tab group.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetTabGroupContainer(Cyrofen.Painter.Framework.Win.Unmanaged.TabGroupControl* self)
    {
        return *(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer**)((nint)self + 4);
    }
    /// <summary>
    /// Uses the same allocate, attach handle, then set target sequence, with a managed
    /// TabGroupControl built from inpBridge as the target.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateTabGroupContainer(Cyrofen.Painter.Framework.Win.Unmanaged.TabGroupControl* inpBridge)
    {
        Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8u);
        bool completed = false;
        Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result;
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
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)container);
            }
        }
        SetGcHandleTarget((ManagedObjectBase*)result, new Cyrofen.Painter.Framework.Win.Managed.TabGroupControl(inpBridge));
        return result;
    }
    /// <summary>
    /// Yields null when the handle target is not a managed TabGroupControl.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.TabGroupControl AsTabGroupControl(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.TabGroupControl;
    }
    /// <summary>
    /// Unpacks a 32-bit ARGB pixel with alpha in the top byte. For example, 0x80FF4010 gives a =
    /// 128, r = 255, g = 64 and b = 16. Because `&gt;&gt;&gt;` shifts in zeros, alpha needs no mask
    /// even when its top bit is set, as in this example.
    /// </summary>
    internal static unsafe void SplitArgbComponents(uint pxSrc, uint* a, uint* r, uint* g, uint* b)
    {
        *(int*)a = (int)pxSrc >>> 24;
        *(int*)r = (int)pxSrc >>> 16 & 255;
        *(int*)g = (int)pxSrc >>> 8 & 255;
        *(int*)b = (int)pxSrc & 255;
    }
    /// <summary>
    /// Overwrites treeViewSlot with a fresh CreateSlot result on every call.
    /// </summary>
    internal static void InitializeTreeViewSlot()
    {
        treeViewSlot = CreateSlot();
    }
    /// <summary>
    /// Reads the container pointer 4 bytes into the unmanaged tree view.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetTreeViewContainer(Cyrofen.Painter.Framework.Win.Unmanaged.TreeView* self)
    {
        return *(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer**)((nint)self + 4);
    }
    /// <summary>
    /// Returns a fixed width of 120 whatever self holds.
    /// </summary>
    internal static unsafe int GetTreeViewDefaultWidth(Cyrofen.Painter.Framework.Win.Unmanaged.TreeView* self)
    {
        return 120;
    }
    /// <summary>
    /// Returns a fixed height of 23 whatever self holds.
    /// </summary>
    internal static unsafe int GetTreeViewDefaultHeight(Cyrofen.Painter.Framework.Win.Unmanaged.TreeView* self)
    {
        return 23;
    }
    /// <summary>
    /// Copies only the first 32-bit field of source into target and returns target.
    /// </summary>
    internal static unsafe std.IteratorTarget* AssignIterator(std.IteratorSource* source, std.IteratorTarget* target)
    {
        *(int*)target = *(int*)source;
        return target;
    }
    /// <summary>
    /// Reads the node pointer the iterator holds and returns the address 8 bytes into that node.
    /// This is the same payload slot that GetNodeTreeData returns when given the node directly.
    /// </summary>
    internal static unsafe Cyrofen.Painter.DataBinding.ITreeData** GetTreeDataSlot(std.TreeIterator2* self)
    {
        return (Cyrofen.Painter.DataBinding.ITreeData**)(*(nint*)self + 8);
    }
    /// <summary>
    /// Compares the first 32-bit field of each iterator and negates the outcome, so for the same
    /// pair it gives the opposite of IsIteratorEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorNotEqual(std.TreeIterator2* self, std.TreeIterator2* _Right)
    {
        return (byte)((byte)(*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Reinterprets the node as a pointer to its own first field without reading any memory.
    /// </summary>
    internal static unsafe std.NodeListBase._Node** GetNodeLink(std.NodeListBase._Node* _Pnode)
    {
        return (std.NodeListBase._Node**)_Pnode;
    }
    /// <summary>
    /// Returns the address 8 bytes into the node, where the tree data pointer is kept.
    /// </summary>
    internal static unsafe Cyrofen.Painter.DataBinding.ITreeData** GetNodeTreeData(std.NodeListBase._Node* _Pnode)
    {
        return (Cyrofen.Painter.DataBinding.ITreeData**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Two iterators are equal when their first 32-bit fields match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorEqual(std.TreeIterator2* self, std.TreeIterator2* _Right)
    {
        return (byte)(*(int*)self == *(int*)_Right ? 1 : 0) != 0;
    }
    /// <summary>
    /// Writes the node pointer into the iterator's first field and returns self.
    /// </summary>
    internal static unsafe std.IteratorTarget* InitNodeIterator(std.IteratorTarget* self, std.NodeListBase._Node* _Pnode, std.NodeList* _Plist)
    {
        *(std.NodeListBase._Node**)self = _Pnode;
        return self;
    }
    /// <summary>
    /// Same as InitNodeIterator, for the tree iterator type.
    /// </summary>
    internal static unsafe std.TreeIterator2* InitTreeIterator(std.TreeIterator2* self, std.NodeListBase._Node* _Pnode, std.NodeList* _Plist)
    {
        *(std.NodeListBase._Node**)self = _Pnode;
        return self;
    }
    /// <summary>
    /// Same as InitNodeIterator, for the node cursor type.
    /// </summary>
    internal static unsafe std.NodeIterator* InitNodeCursor(std.NodeIterator* self, std.NodeListBase._Node* _Pnode, std.NodeList* _Plist)
    {
        *(std.NodeListBase._Node**)self = _Pnode;
        return self;
    }
    /// <summary>
    /// Uses the same allocate, attach handle, then set target sequence, with a managed TreeView
    /// built from inpBridge as the target.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateTreeViewContainer(Cyrofen.Painter.Framework.Win.Unmanaged.TreeView* inpBridge)
    {
        Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8u);
        bool completed = false;
        Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result;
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
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)container);
            }
        }
        SetGcHandleTarget((ManagedObjectBase*)result, new Cyrofen.Painter.Framework.Win.Managed.TreeView(inpBridge));
        return result;
    }
    /// <summary>
    /// Yields null when the handle target is not a managed TreeView.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.TreeView AsTreeView(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.TreeView;
    }
    internal static unsafe void WriteDetailRecord(ZalviTix.Detail.DetailSlot* self, std.NativeValue* v)
    {
    }
    internal static unsafe uint GetDetailRecordSize(ZalviTix.Detail.DetailSlot* self)
    {
        // Returns a fixed 4 whatever self holds.
        return 4u;
    }
    /// <summary>
    /// Same body as AsTreeView.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.TreeView AsTreeViewAlternate(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* self)
    {
        return GetGcHandleTarget((ManagedObjectBase*)self) as Cyrofen.Painter.Framework.Win.Managed.TreeView;
    }
    /// <summary>
    /// Overwrites windowControlSlot with a fresh CreateSlot result on every call.
    /// </summary>
    internal static void InitializeWindowControlSlot()
    {
        windowControlSlot = CreateSlot();
    }
    /// <summary>
    /// Reads the container pointer 4 bytes into the unmanaged window control.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* GetWindowControlContainer(Cyrofen.Painter.Framework.Win.Unmanaged.WindControl* self)
    {
        return *(Cyrofen.Painter.Framework.Win.Managed.ObjectContainer**)((nint)self + 4);
    }
    /// <summary>
    /// Uses the same allocate, attach handle, then set target sequence as the other
    /// Create*Container routines, with a managed WindControl built from inpBridge as the target.
    /// </summary>
    internal static unsafe Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* CreateWindowControlContainer(Cyrofen.Painter.Framework.Win.Unmanaged.WindControl* inpBridge)
    {
        Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* container = (Cyrofen.Painter.Framework.Win.Managed.ObjectContainer*)@new(8u);
        bool completed = false;
        Cyrofen.Painter.Framework.Win.Managed.ObjectContainer* result;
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
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)container);
            }
        }
        // Sets the target only after the try/finally has completed, so the wrapper exists only for
        // a container whose handle was allocated.
        SetGcHandleTarget((ManagedObjectBase*)result, new Cyrofen.Painter.Framework.Win.Managed.WindControl(inpBridge));
        return result;
    }
}
