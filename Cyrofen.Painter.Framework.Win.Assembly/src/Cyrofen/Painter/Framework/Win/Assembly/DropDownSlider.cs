/*
 * Shows a numeric value on a toggle button; checking it opens a popup below holding a slider whose
 * range and step come from the bridge. While the popup is open, each slider change updates the
 * button text and goes to the bridge as a preview value. With StaysOpen false the popup closes on
 * an outside click, and its Closed handler unchecks the button and makes it clickable again.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// A button showing a value, which drops down a slider to change it.
    /// </summary>
    public class DropDownSlider : ToggleButton
    {
        private const double SLIDER_WIDTH = 150.0;

        protected IFrameworkObjectBridge mBridge;

        private ISliderBridge mSliderBridge;

        private System.Windows.Controls.Slider mSlider;

        private Popup mPopup;

        public DropDownSlider(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
            mSliderBridge = (ISliderBridge)inBridge;

            mSlider = new System.Windows.Controls.Slider();
            mSlider.Width = SLIDER_WIDTH;
            mSlider.Margin = new Thickness(4);
            mSlider.ValueChanged += onSliderValueChanged;

            Border border = new Border();
            border.Background = SystemColors.ControlBrush;
            border.BorderBrush = SystemColors.ActiveBorderBrush;
            border.BorderThickness = new Thickness(1);
            border.Child = mSlider;

            mPopup = new Popup();
            mPopup.PlacementTarget = this;
            mPopup.Placement = PlacementMode.Bottom;
            mPopup.StaysOpen = false;
            mPopup.Child = border;
            mPopup.Closed += onPopupClosed;

            readRange();
            showValue();
        }

        public System.Windows.Controls.Slider Slider
        {
            get
            {
                return mSlider;
            }
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            // Range is read before the popup opens, so a value the new range coerces changes the
            // text but is not sent to the bridge.
            readRange();
            mPopup.IsOpen = true;
            // While the popup is open the button ignores the mouse, so a click on it only closes
            // the popup and does not toggle the button again.
            IsHitTestVisible = false;
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            mPopup.IsOpen = false;
        }

        private void onPopupClosed(object sender, EventArgs e)
        {
            // Runs whether the popup closed itself or was closed by unchecking; in the latter case
            // IsChecked is already false and nothing else changes.
            IsChecked = false;
            IsHitTestVisible = true;
        }

        /// <summary> Takes range, step, ticks and fill of the native slider. </summary>
        private void readRange()
        {
            mSlider.Minimum = mSliderBridge.Min;
            mSlider.Maximum = mSliderBridge.Max;
            mSlider.SmallChange = mSliderBridge.Step;
            mSlider.LargeChange = mSliderBridge.Step;
            mSlider.TickFrequency = mSliderBridge.Step;
            // A step of zero or less turns snapping off, letting the slider move freely.
            mSlider.IsSnapToTickEnabled = mSliderBridge.Step > 0;
            mSlider.TickPlacement = mSliderBridge.HasTicks ? TickPlacement.BottomRight : TickPlacement.None;
            mSlider.IsSelectionRangeEnabled = mSliderBridge.IsFilled;
            // The highlighted selection runs from the minimum to the current value, and
            // onSliderValueChanged keeps its end in step.
            mSlider.SelectionStart = mSlider.Minimum;
            mSlider.SelectionEnd = mSlider.Value;
        }

        private void showValue()
        {
            // Shows at most two decimals and no trailing zeros in the current culture: 12.5 stays
            // 12.5, 3.14159 becomes 3.14, and 7 stays 7.
            Content = mSlider.Value.ToString("0.##", CultureInfo.CurrentCulture);
        }

        private void onSliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            mSlider.SelectionEnd = e.NewValue;
            showValue();
            // Changes made while the popup is closed, such as range coercion in readRange, update
            // the display but reach no bridge.
            if (mPopup.IsOpen)
            {
                mSliderBridge.setPreviewValue(e.NewValue);
            }
        }
    }
}
