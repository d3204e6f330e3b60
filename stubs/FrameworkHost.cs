// Stand-in for the native Painter framework: the framework calls Module1 and the bridges make (getters, notifications, create and destroy).
using std;
using DataBinding = Cyrofen.Painter.DataBinding;
using Framework = Cyrofen.Painter.Framework;
using Utility = Cyrofen.Painter.Utility;

internal unsafe partial class Module1
{
    /// <summary> The application's services; the host sets it. </summary>
    internal static Framework.ICombinedServices* HostAppServices;

    internal static Framework.ICombinedServices* _AppServices()
    {
        return HostAppServices;
    }

    #region Values
    internal static int NativeLong_GetValue(Utility.NativeLong* value)
    {
        return value->mValue;
    }

    internal static int GetNativeLongValue(Utility.NativeLong* value)
    {
        return value->mValue;
    }

    internal static int GetLongValue(Utility.NativeLong* value)
    {
        return value->mValue;
    }

    internal static float LayoutFloat_GetValue(Utility.LayoutFloatBox* value)
    {
        return value->mValue;
    }

    /// <summary> The colour as 0xAARRGGBB. </summary>
    internal static uint ToPackedColor(Utility.Color* color)
    {
        return (uint)(color->mAlpha << 24 | color->mRed << 16 | color->mGreen << 8 | color->mBlue);
    }
    #endregion

    #region Create and destroy (Framework::Object)
    /// <summary> The framework's create() of an object; its bridge calls it before the managed view's create(). </summary>
    internal static void CreateFrameworkObject(Framework.Object* inpObject)
    {
        inpObject->mIsCreated = 1;
    }

    internal static void InvokeObjectBase(Framework.Object* inpObject)
    {
        CreateFrameworkObject(inpObject);
    }

    /// <summary> The framework's destroy of an object. </summary>
    internal static void DestroyFrameworkObject(Framework.Object* inpObject)
    {
        inpObject->mIsCreated = 0;
    }

    internal static void ReleasePaletteObject(Framework.Object* inpObject)
    {
        DestroyFrameworkObject(inpObject);
    }

    internal static void ReleaseFrameworkMenuItem(Framework.MenuItem* inpMenuItem)
    {
        DestroyFrameworkObject((Framework.Object*)inpMenuItem);
    }

    internal static void DisposeFlyout(Framework.Flyout* inpFlyout)
    {
        DestroyFrameworkObject((Framework.Object*)inpFlyout);
    }

    internal static void DisposeSelector(Framework.Selector* inpSelector)
    {
        DestroyFrameworkObject((Framework.Object*)inpSelector);
    }

    internal static void ClearSelectorBase(Framework.Selector* inpSelector)
    {
        inpSelector->mIsActive = 0;
    }

    internal static void RemoveFormatterListener(Framework.FormatterObject* inpFormatter, DataBinding.IDataListener* inpListener)
    {
        if (inpFormatter->mpListener == inpListener)
        {
            inpFormatter->mpListener = null;
        }
    }
    #endregion

    #region Captions and tooltips
    internal static void SetCaptionText(DataBinding.CaptionBinding* inpBinding, StringBuffer* inCaption)
    {
        AssignString(&inpBinding->mCaption, inCaption, 0u, uint.MaxValue);
    }

    internal static void SetCaptionBindingText(DataBinding.CaptionBinding* inpBinding, StringBuffer* inCaption)
    {
        SetCaptionText(inpBinding, inCaption);
    }

    internal static void SetObjectTooltip(Framework.Object* inpObject, StringBuffer* inTooltip)
    {
        AssignString(&inpObject->mTooltip, inTooltip, 0u, uint.MaxValue);
    }
    #endregion

    #region Controls
    internal static void FrameworkApi_CheckChanged(Framework.CheckBox* inpCheckBox, bool inChecked)
    {
        inpCheckBox->mChecked = inChecked ? (byte)1 : (byte)0;
    }

    /// <summary> The combo box's selection changed to inIndex. </summary>
    internal static void ComboBox_NotifySelectionChanged(Framework.ComboBox* inpComboBox, short inIndex)
    {
        inpComboBox->mSelectedItem = inIndex;
    }

    internal static bool ImageButton_IsClickHandled(Framework.ImageButton* inpButton)
    {
        return inpButton->mClickHandled != 0;
    }
    #endregion

    #region ColorIndicator
    internal static void ColorIndicator_NotifyPrimaryColorClick(Framework.ColorIndicator* inpIndicator)
    {
        inpIndicator->mPrimaryColorClicks++;
    }

    internal static void ColorIndicator_NotifySecondaryColorClick(Framework.ColorIndicator* inpIndicator)
    {
        inpIndicator->mSecondaryColorClicks++;
    }

    internal static void ColorIndicator_NotifyPrimaryColorDoubleClick(Framework.ColorIndicator* inpIndicator)
    {
        inpIndicator->mPrimaryColorDoubleClicks++;
    }

    internal static void ColorIndicator_NotifySecondaryColorDoubleClick(Framework.ColorIndicator* inpIndicator)
    {
        inpIndicator->mSecondaryColorDoubleClicks++;
    }

    internal static void ColorIndicator_NotifySwitchSwatchesClick(Framework.ColorIndicator* inpIndicator)
    {
        inpIndicator->mSwitchSwatchesClicks++;
    }

    internal static bool ColorIndicator_get_CircularSwatch(Framework.ColorIndicator* inpIndicator)
    {
        return inpIndicator->mCircularSwatch != 0;
    }

    internal static bool ColorIndicator_get_HasSecondaryColor(Framework.ColorIndicator* inpIndicator)
    {
        return inpIndicator->mHasSecondaryColor != 0;
    }

    internal static bool ColorIndicator_get_HasSwitchColorsButton(Framework.ColorIndicator* inpIndicator)
    {
        return inpIndicator->mHasSwitchColorsButton != 0;
    }

    internal static bool ColorIndicator_get_IsPrimaryColorFocused(Framework.ColorIndicator* inpIndicator)
    {
        return inpIndicator->mIsPrimaryColorFocused != 0;
    }

    internal static float ColorIndicator_get_ActiveStrokeWidth(Framework.ColorIndicator* inpIndicator)
    {
        return inpIndicator->mActiveStrokeWidth;
    }

    internal static float ColorIndicator_get_InactiveStrokeWidth(Framework.ColorIndicator* inpIndicator)
    {
        return inpIndicator->mInactiveStrokeWidth;
    }
    #endregion

    #region ColorMixer
    internal static bool ColorMixerControlLButtonDown(ColorMixerControl* inpMixer, int nX, int nY, int nFlags)
    {
        inpMixer->mIsMouseDown = 1;
        inpMixer->mMouseX = nX;
        inpMixer->mMouseY = nY;
        return true;
    }

    /// <summary> Whether the button was down (the drag ends here). </summary>
    internal static bool ColorMixerControlLButtonUp(ColorMixerControl* inpMixer, int nX, int nY, int nFlags)
    {
        bool wasDown = inpMixer->mIsMouseDown != 0;
        inpMixer->mIsMouseDown = 0;
        inpMixer->mMouseX = nX;
        inpMixer->mMouseY = nY;
        return wasDown;
    }

    /// <summary> Follows the mouse while the button is down. </summary>
    internal static bool ColorMixerControlMouseMove(ColorMixerControl* inpMixer, int nX, int nY, int nFlags)
    {
        if (inpMixer->mIsMouseDown == 0)
        {
            return false;
        }
        inpMixer->mMouseX = nX;
        inpMixer->mMouseY = nY;
        return true;
    }
    #endregion

    #region TabGroupControl
    /// <summary> Moves a tab; the selection follows the moved tab. </summary>
    internal static bool MoveTabBase(Framework.TabGroupControl* inpTabGroup, uint srcIndex, uint dstIndex)
    {
        if (srcIndex >= inpTabGroup->mTabCount || dstIndex >= inpTabGroup->mTabCount || srcIndex == dstIndex)
        {
            return false;
        }
        if (inpTabGroup->mSelectedIndex == srcIndex)
        {
            inpTabGroup->mSelectedIndex = dstIndex;
        }
        return true;
    }

    internal static void SelectTabIndexBase(Framework.TabGroupControl* inpTabGroup, uint inIndex, bool expandIfCollapsed)
    {
        inpTabGroup->mSelectedIndex = inIndex;
        if (expandIfCollapsed)
        {
            inpTabGroup->mIsCollapsed = 0;
        }
    }

    /// <summary> Closes a tab; the selection stays on the same tab, or moves to the one before the closed last tab. </summary>
    internal static void CloseTabIndexBase(Framework.TabGroupControl* inpTabGroup, uint inIndex)
    {
        if (inIndex >= inpTabGroup->mTabCount)
        {
            return;
        }
        inpTabGroup->mTabCount--;
        if (inpTabGroup->mSelectedIndex > inIndex || (inpTabGroup->mSelectedIndex == inpTabGroup->mTabCount && inpTabGroup->mSelectedIndex != 0u))
        {
            inpTabGroup->mSelectedIndex--;
        }
    }

    internal static void SetCollapsedBase(Framework.TabGroupControl* inpTabGroup, bool collapsed)
    {
        inpTabGroup->mIsCollapsed = collapsed ? (byte)1 : (byte)0;
    }
    #endregion
}
