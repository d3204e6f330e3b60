/*
 * Holds the module-wide static state of this mixed-mode module. That state is the app container
 * pointer, integer ids, caches, statics states, slots, module state tokens and handle ids per
 * bridged control type, plus the C++ runtime start-up and exit flags. The static constructor fills
 * the integer groups by calling one initializer per field, in the same group order as the regions
 * below. C# runs it once, before any static member of Module1 is first used. Field initializers
 * with explicit values, such as the uint.MaxValue reasons and the NotStarted progress states, run
 * before that body.
 */
using CrtImplementationDetails;
using Managed = Cyrofen.Painter.Framework.Win.Managed;

internal unsafe partial class Module1 {

    /// <summary>
    /// The calls run strictly top to bottom. If any one throws, the rest are skipped and every
    /// later use of Module1 throws TypeInitializationException.
    /// </summary>
    static Module1() {
        // Static ids come first: the WPF control host, the app, system access and the channel
        // view, matching the Static ids region.
        InitializeWpfControlHostId();
        InitializeAppId();
        InitializeSystemAccessId();
        InitializeChannelViewId();

        // Cache initializers follow; their fields share the Static caches region with the Field
        // entries set further down.
        InitImageListViewCache();
        InitLayerViewCache();
        InitLibraryCollectionViewCache();
        InitLibraryViewCache();
        InitActiveImageCache();
        InitBrushDabPreviewCache();
        InitCheckBoxCache();
        InitColorIndicatorCache();

        // Statics-state values for the color indicator, swatch, wheel and combo box.
        InitializeColorIndicatorStatics();
        InitializeColorSwatchStatics();
        InitializeColorWheelStatics();
        InitializeComboBoxStatics();

        // Field values, declared in the same Static caches region as the caches above.
        InitDividerField();
        InitDockPaletteField();
        InitFlyoutField();
        InitDropDownSliderField();
        InitGroupBoxField();
        InitImageButtonField();
        InitLabelField();

        // One slot per control type; slotC is set between the masked edit and panel slots.
        InitializeListBoxSlot();
        InitializeMaskedEditSlot();
        InitializeSlotC();
        InitializePanelSlot();
        InitializeRadioButtonSlot();
        InitializeSearchBoxSlot();
        InitializeSelectorSlot();
        InitializeSimpleButtonSlot();
        InitializeSliderSlot();
        InitializeStaticImageSlot();
        InitializeTabGroupSlot();
        InitializeTreeViewSlot();
        InitializeWindowControlSlot();

        // Module state tokens, ending with the startup state.
        InitializeRecentItemViewState();
        InitializePaletteState();
        InitializeProgressDialogState();
        InitializeMenuState();
        InitializeMenuItemState();
        InitializeNewDialogState();
        InitializeStartupState();

        // Handle ids come last, in the order of the Handle ids region. InitializeHandleSlot29 sits
        // between the masked edit and panel calls, where that region declares dld.
        InitializeWin32ControlHostHandleId();
        InitializeWpfControlHostHandleId();
        InitializeAppHandleId();
        InitializeWpfSystemAccessHandleId();
        InitializeChannelViewHandleId();
        InitializeImageListViewHandleId();
        InitializeLayerViewHandleId();
        InitializeLibraryCollectionViewHandleId();
        InitializeLibraryViewHandleId();
        InitializeActiveImageHandleId();
        InitializeBrushDabPreviewHandleId();
        InitializeCheckBoxHandleId();
        InitializeColorIndicatorHandleId();
        InitializeColorMixerHandleId();
        InitializeColorSwatchStripHandleId();
        InitializeColorWheelHandleId();
        InitializeComboBoxHandleId();
        InitializeContainerHandleId();
        InitializeCustomPaletteButtonHandleId();
        InitializeDividerHandleId();
        InitializeDockPaletteHandleId();
        InitializeFlyoutHandleId();
        InitializeDropDownSliderHandleId();
        InitializeGroupBoxHandleId();
        InitializeImageButtonHandleId();
        InitializeLabelHandleId();
        InitializeListBoxHandleId();
        InitializeMaskedEditHandleId();
        InitializeHandleSlot29();
        InitializePanelHandleId();
        InitializeRadioButtonHandleId();
        InitializeSelectorHandleId();
        InitializeSimpleButtonHandleId();
    }

    #region The App

    /// <summary>
    /// Native pointer to the app's ObjectContainer. The static constructor doesn't assign it, so it
    /// stays null until something sets it.
    /// </summary>
    internal static Managed.ObjectContainer* AppContainer;

    #endregion

    #region Static ids (CreateStaticId)

    /// <summary>
    /// Every int in these regions is 0 before its own initializer runs. An initializer that read a
    /// field set by a later call in the static constructor would therefore see 0.
    /// </summary>
    internal static int WpfControlHostId;
    internal static int AppId;
    internal static int SystemAccessId;
    internal static int ChannelViewId;

    #endregion

    #region Static caches (CreateStaticId)

    internal static int imageListViewCache;
    internal static int layerViewCache;
    internal static int libraryCollectionViewCache;
    internal static int libraryViewCache;
    internal static int activeImageCache;
    internal static int brushDabPreviewCache;
    internal static int checkBoxCache;
    internal static int colorIndicatorCache;
    internal static int dividerField;
    internal static int dockPaletteField;
    internal static int flyoutField;
    internal static int dropDownSliderField;
    internal static int groupBoxField;
    internal static int imageButtonField;
    internal static int labelField;

    #endregion

    #region Statics states (CreateStaticsState)

    internal static int colorIndicatorStatics;
    internal static int colorSwatchStatics;
    internal static int colorWheelStatics;
    internal static int comboBoxStatics;

    #endregion

    #region Slots (CreateSlot)

    internal static int listBoxSlot;
    internal static int maskedEditSlot;
    internal static int slotC;
    internal static int panelSlot;
    internal static int radioButtonSlot;
    internal static int searchBoxSlot;
    internal static int selectorSlot;
    internal static int simpleButtonSlot;
    internal static int sliderSlot;
    internal static int staticImageSlot;
    internal static int tabGroupSlot;
    internal static int treeViewSlot;
    internal static int windowControlSlot;

    #endregion

    #region Module states (CreateModuleStateToken)

    internal static int recentItemViewState;
    internal static int paletteState;
    internal static int progressDialogState;
    internal static int menuState;
    internal static int menuItemState;
    internal static int newDialogState;
    internal static int startupState;

    #endregion

    #region Handle ids (CreateHandleId)

    /// <summary>
    /// Filled by the last block of calls, one per field in this region.
    /// </summary>
    internal static int win32ControlHostHandleId;
    internal static int wpfControlHostHandleId;
    internal static int appHandleId;
    internal static int wpfSystemAccessHandleId;
    internal static int channelViewHandleId;
    internal static int imageListViewHandleId;
    internal static int layerViewHandleId;
    internal static int libraryCollectionViewHandleId;
    internal static int libraryViewHandleId;
    internal static int activeImageHandleId;
    internal static int brushDabPreviewHandleId;
    internal static int checkBoxHandleId;
    internal static int colorIndicatorHandleId;
    internal static int colorMixerHandleId;
    internal static int colorSwatchStripHandleId;
    internal static int colorWheelHandleId;
    internal static int comboBoxHandleId;
    internal static int containerHandleId;
    internal static int customPaletteButtonHandleId;
    internal static int dividerHandleId;
    internal static int dockPaletteHandleId;
    internal static int flyoutHandleId;
    internal static int dropDownSliderHandleId;
    internal static int groupBoxHandleId;
    internal static int imageButtonHandleId;
    internal static int labelHandleId;
    internal static int listBoxHandleId;
    internal static int maskedEditHandleId;
    internal static int dld;
    internal static int panelHandleId;
    internal static int radioButtonHandleId;
    internal static int selectorHandleId;
    internal static int simpleButtonHandleId;

    #endregion

    #region Start-up and exit state of the C++ runtime

    // uint.MaxValue: no DllMain / vcclrit reason has been set yet.
    internal static uint __native_dllmain_reason = uint.MaxValue;
    /// <summary>
    /// Same unset marker as the DllMain reason. Both are assigned before the static constructor
    /// body runs, so its calls already see uint.MaxValue.
    /// </summary>
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state = __enative_startup_state.__uninitialized;

    /// <summary>
    /// These flags start false and the counters start at 0, since they have no initializer.
    /// </summary>
    internal static bool perProcessInitialized;
    internal static bool nativeInitialized;
    internal static bool needsNativeExit;
    internal static bool defaultDomainReady;
    internal static bool exitPending;
    internal static int exitCounter;
    internal static int exitSlot;
    internal static int activeModuleCount;

    /// <summary>
    /// All four progress states start at NotStarted.
    /// </summary>
    internal static Progress.State progressStateUn = Progress.State.NotStarted;
    internal static Progress.State progressStateI = Progress.State.NotStarted;
    internal static Progress.State progressStateQ = Progress.State.NotStarted;
    internal static Progress.State progressStateD = Progress.State.NotStarted;

    #endregion
}
