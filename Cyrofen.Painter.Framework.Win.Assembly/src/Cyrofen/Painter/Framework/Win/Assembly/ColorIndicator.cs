/*
 * Draws a primary and an optional secondary colour swatch from values the bridge holds, and turns
 * left clicks on them into bridge notifications. The three layout methods derive every area from
 * the current size, so drawing and hit testing use the same rectangles. The control repaints when
 * the bridge raises PropertyChanged and after every left click. Dispose detaches the handler and
 * clears both bridge fields, so it belongs at the end of the control's life.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// Shows the primary colour swatch over the secondary one, with a button that switches them,
    /// and reports clicks and double clicks on them to its bridge.
    /// </summary>
    public class ColorIndicator : FrameworkElement, IDisposable
    {
        /// <summary>
        /// Each swatch takes 70% of each side: in a 40x40 control the primary spans 0..28 and the
        /// secondary 12..40 on both axes, overlapping by 16, and the free top-right corner (28..40,
        /// 0..12) holds the switch button.
        /// </summary>
        private const double SWATCH_SCALE = 0.7;
        /// <summary>
        /// Inset on each side of the switch area before its arrow is drawn; a 12x12 area shrinks to
        /// 8x8.
        /// </summary>
        private const double SWITCH_MARGIN = 2.0;

        protected IFrameworkObjectBridge mBridge;

        private IColorIndicatorBridge mColorIndicatorBridge;

        public ColorIndicator(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
            // A direct cast, so a bridge that does not implement IColorIndicatorBridge throws
            // InvalidCastException here.
            mColorIndicatorBridge = (IColorIndicatorBridge)inBridge;
            mBridge.PropertyChanged += onBridgePropertyChanged;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }

        #region Layout

        private Rect getPrimaryRect()
        {
            // Without a secondary colour the primary swatch fills the whole control.
            if (!mColorIndicatorBridge.HasSecondaryColor)
            {
                return new Rect(RenderSize);
            }
            return new Rect(0, 0, ActualWidth * SWATCH_SCALE, ActualHeight * SWATCH_SCALE);
        }

        private Rect getSecondaryRect()
        {
            double width = ActualWidth * SWATCH_SCALE;
            double height = ActualHeight * SWATCH_SCALE;
            return new Rect(ActualWidth - width, ActualHeight - height, width, height);
        }

        private Rect getSwitchRect()
        {
            double width = ActualWidth * (1.0 - SWATCH_SCALE);
            double height = ActualHeight * (1.0 - SWATCH_SCALE);
            return new Rect(ActualWidth - width, 0, width, height);
        }

        #endregion

        #region Rendering

        protected override void OnRender(DrawingContext inContext)
        {
            // A transparent fill over the full area makes the empty corners hit-testable, so
            // clicks there still reach OnMouseLeftButtonDown.
            inContext.DrawRectangle(Brushes.Transparent, null, new Rect(RenderSize));

            bool isPrimaryFocused = mColorIndicatorBridge.IsPrimaryColorFocused;
            if (mColorIndicatorBridge.HasSecondaryColor)
            {
                // The secondary is drawn first so the primary paints over the overlap; exactly one
                // of the two is drawn as focused.
                drawSwatch(inContext, mColorIndicatorBridge.SecondaryColorBrush, getSecondaryRect(), !isPrimaryFocused);
            }
            drawSwatch(inContext, mColorIndicatorBridge.PrimaryColorBrush, getPrimaryRect(), isPrimaryFocused);

            if (mColorIndicatorBridge.HasSwitchColorsButton)
            {
                Rect area = getSwitchRect();
                // If the control is too small for the inset, for example a switch area of 3x3
                // shrunk by 4 per side, Inflate yields Rect.Empty and the arrow is skipped.
                area.Inflate(-SWITCH_MARGIN, -SWITCH_MARGIN);
                if (!area.IsEmpty)
                {
                    Pen pen = new Pen(Brushes.Black, 1.0);
                    inContext.DrawLine(pen, area.TopLeft, area.TopRight);
                    inContext.DrawLine(pen, area.TopRight, area.BottomRight);
                }
            }
        }

        private void drawSwatch(DrawingContext inContext, Brush inBrush, Rect inArea, bool inIsFocused)
        {
            float strokeWidth = inIsFocused ? mColorIndicatorBridge.ActiveStrokeWidth : mColorIndicatorBridge.InactiveStrokeWidth;
            Pen pen = new Pen(Brushes.Black, strokeWidth);
            if (mColorIndicatorBridge.CircularSwatch)
            {
                // The ellipse fits the same rectangle used for hit testing, so presses in the
                // corners outside a round swatch still count as on it.
                Point center = new Point(inArea.X + inArea.Width / 2, inArea.Y + inArea.Height / 2);
                inContext.DrawEllipse(inBrush, pen, center, inArea.Width / 2, inArea.Height / 2);
            }
            else
            {
                inContext.DrawRectangle(inBrush, pen, inArea);
            }
        }

        #endregion

        #region Event Handling

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            Point position = e.GetPosition(this);
            // WPF delivers the first press of a double click with ClickCount 1, so it is reported
            // as a single click before the double click arrives; a third press (ClickCount 3)
            // counts as single again.
            bool isDoubleClick = e.ClickCount == 2;
            // The order decides shared points: the switch wins on its border with the primary, and
            // the primary wins in its overlap with the secondary, matching which is drawn on top.
            if (mColorIndicatorBridge.HasSwitchColorsButton && getSwitchRect().Contains(position))
            {
                mColorIndicatorBridge.notify_SwitchSwatchesClick();
            }
            else if (getPrimaryRect().Contains(position))
            {
                if (isDoubleClick)
                {
                    mColorIndicatorBridge.notify_PrimaryColorDoubleClick();
                }
                else
                {
                    mColorIndicatorBridge.notify_PrimaryColorClick();
                }
            }
            else if (mColorIndicatorBridge.HasSecondaryColor && getSecondaryRect().Contains(position))
            {
                if (isDoubleClick)
                {
                    mColorIndicatorBridge.notify_SecondaryColorDoubleClick();
                }
                else
                {
                    mColorIndicatorBridge.notify_SecondaryColorClick();
                }
            }
            // Repaints and marks the event handled after every press, even one outside all areas.
            InvalidateVisual();
            e.Handled = true;
        }

        private void onBridgePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            InvalidateVisual();
        }

        #endregion

        public void Dispose()
        {
            // Detaching the handler stops the bridge's event from holding a reference to this
            // control.
            mBridge.PropertyChanged -= onBridgePropertyChanged;
            mColorIndicatorBridge = null;
            mBridge = null;
        }
    }
}
