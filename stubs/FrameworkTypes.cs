// Stand-in for the native Painter framework: the Cyrofen.Painter.Framework classes the bridges point at.
using System.Runtime.InteropServices;
using Cyrofen.Painter.Utility;

namespace Cyrofen.Painter.Framework
{
    #region Object
    /// <summary>
    /// Framework::Object, the base of every framework control: position and size (NativeLong at +56, +72, +88, +104),
    /// the tooltip, and whether the object is created. Offsets are those of the 32-bit host;
    /// the controls below keep their own fields after this base, from +3152.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 152)]
    public struct Object
    {
        [FieldOffset(56)]
        public NativeLong mX;

        [FieldOffset(72)]
        public NativeLong mY;

        [FieldOffset(88)]
        public NativeLong mWidth;

        [FieldOffset(104)]
        public NativeLong mHeight;

        [FieldOffset(120)]
        internal std.StringBuffer mTooltip;

        [FieldOffset(144)]
        public byte mIsCreated;
    }

    public struct IFrameworkObject
    {
    }

    public struct MouseResponder
    {
    }

    public struct LayoutObject
    {
    }
    #endregion

    #region Controls
    [StructLayout(LayoutKind.Explicit, Size = 3153)]
    public struct CheckBox
    {
        [FieldOffset(3152)]
        public byte mChecked;
    }

    /// <summary> The code reads the two colours at +3156 and +3160; the rest is the stand-in's. </summary>
    [StructLayout(LayoutKind.Explicit, Size = 3196)]
    public struct ColorIndicator
    {
        [FieldOffset(3156)]
        public uint mPrimaryColor;

        [FieldOffset(3160)]
        public uint mSecondaryColor;

        [FieldOffset(3164)]
        public byte mCircularSwatch;

        [FieldOffset(3165)]
        public byte mHasSecondaryColor;

        [FieldOffset(3166)]
        public byte mHasSwitchColorsButton;

        [FieldOffset(3167)]
        public byte mIsPrimaryColorFocused;

        [FieldOffset(3168)]
        public float mActiveStrokeWidth;

        [FieldOffset(3172)]
        public float mInactiveStrokeWidth;

        [FieldOffset(3176)]
        public int mPrimaryColorClicks;

        [FieldOffset(3180)]
        public int mSecondaryColorClicks;

        [FieldOffset(3184)]
        public int mPrimaryColorDoubleClicks;

        [FieldOffset(3188)]
        public int mSecondaryColorDoubleClicks;

        [FieldOffset(3192)]
        public int mSwitchSwatchesClicks;
    }

    public struct ColorWheel
    {
    }

    /// <summary> The code reads the items at +3336; the stand-in keeps the selected item at +3364. </summary>
    [StructLayout(LayoutKind.Explicit, Size = 3368)]
    public struct ComboBox
    {
        [FieldOffset(3364)]
        public short mSelectedItem;
    }

    public struct CursorDescription
    {
    }

    [StructLayout(LayoutKind.Explicit, Size = 3164)]
    public struct Divider
    {
        public enum OrientationType
        {
            Left,
            Right
        }

        public enum StyleType
        {
            Line,
            Perforated,
            Regular
        }

        [FieldOffset(3152)]
        public OrientationType orientation;

        [FieldOffset(3156)]
        public StyleType mStyle;

        [FieldOffset(3160)]
        public LayoutFloatBox mStrokeWidth;
    }

    public struct Flyout
    {
    }

    public unsafe struct FormatterObject
    {
        public DataBinding.IDataListener* mpListener;
    }

    [StructLayout(LayoutKind.Explicit)]
    public unsafe struct GroupBox
    {
        [FieldOffset(3152)]
        public LayoutObject* mpLayoutObject;
    }

    /// <summary> The code reads the button flags at +3376..+3378; the stand-in adds the click flag and the image. </summary>
    [StructLayout(LayoutKind.Explicit)]
    public unsafe struct ImageButton
    {
        [FieldOffset(3376)]
        public byte mLeftButtonDownHandled;

        [FieldOffset(3377)]
        public byte mLeftButtonHoldHandled;

        [FieldOffset(3378)]
        public byte mRightButtonDownHandled;

        [FieldOffset(3379)]
        public byte mClickHandled;

        [FieldOffset(3380)]
        public ImageBuffer* mpImageBuffer;
    }

    public struct Label
    {
    }

    public struct ListBox
    {
    }

    public struct MaskedEdit
    {
    }

    public struct RadioButton
    {
    }

    /// <summary> The code reads the active flag at +3584. </summary>
    [StructLayout(LayoutKind.Explicit, Size = 3585)]
    public struct Selector
    {
        [FieldOffset(3584)]
        public byte mIsActive;
    }

    public struct SimpleButton
    {
    }

    [StructLayout(LayoutKind.Explicit, Size = 3184)]
    public struct Slider
    {
        [FieldOffset(3152)]
        public double mMin;

        [FieldOffset(3160)]
        public double mMax;

        [FieldOffset(3168)]
        public double mStep;

        [FieldOffset(3176)]
        public double mPreviewValue;

        public double getMin()
        {
            return mMin;
        }

        public double getMax()
        {
            return mMax;
        }

        public double getStep()
        {
            return mStep;
        }

        public void setPreviewValue(double inValue)
        {
            mPreviewValue = inValue;
        }
    }
    #endregion

    #region Views, palettes and layouts
    public struct BrushDabPreview
    {
    }

    public struct LayerView
    {
    }

    public struct LibraryCollectionView
    {
    }

    public struct LibraryView
    {
    }

    public struct RecentItemView
    {
    }

    public struct NewDialog
    {
    }

    public struct Menu
    {
    }

    public struct MenuItem
    {
    }

    public struct IDynamicMenuItemInfo
    {
    }

    /// <summary> The code reads the drawing traits at +3144, the window style at +3212 and the layout object at +3288. </summary>
    /// <summary> The stand-in counts the keyboard modifier changes it is told of. </summary>
    [StructLayout(LayoutKind.Explicit, Size = 3840)]
    public struct Palette
    {
        [FieldOffset(3828)]
        public int mModifierChangeCount;

        public struct WindowStyle
        {
        }
    }

    public struct PaletteLayout
    {
    }

    public struct Panel
    {
    }

    public struct PanelLayout
    {
    }

    public unsafe struct BarLayout
    {
        public PaletteLayout* GroupBoxLayout;
    }

    /// <summary> The stand-in keeps the tab count, the selected tab and whether the group is collapsed. </summary>
    [StructLayout(LayoutKind.Explicit, Size = 3164)]
    public struct TabGroupControl
    {
        [FieldOffset(3152)]
        public uint mTabCount;

        [FieldOffset(3156)]
        public uint mSelectedIndex;

        [FieldOffset(3160)]
        public byte mIsCollapsed;
    }

    public struct TabGroupLayout
    {
    }

    public struct TemplateManager
    {
        public struct _TemplateNode
        {
        }
    }
    #endregion

    #region Services
    public struct ICombinedServices
    {
    }

    public struct IMenuServices
    {
    }

    public struct IWin32Services
    {
    }
    #endregion
}
