/*
 * Paints a palette button's background and an optional count badge from values its bridge holds.
 * It repaints when the bridge raises PropertyChanged or when invalidate is called, and Dispose
 * detaches that handler and drops both bridge references.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace Cyrofen.Painter.Framework.Win.Assembly.CustomControls
{
    /// <summary>
    /// A palette button that shows its hover state and the badge number of its native object.
    /// </summary>
    public class CustomPaletteButton : FrameworkElement, IDisposable
    {
        private const double BADGE_SCALE = 0.5;

        protected IFrameworkObjectBridge mBridge;

        private ICustomPaletteButtonBridge mButtonBridge;

        public CustomPaletteButton(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
            mButtonBridge = (ICustomPaletteButtonBridge)inBridge;
            mBridge.PropertyChanged += onBridgePropertyChanged;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }

        public void invalidate()
        {
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext inContext)
        {
            Rect area = new Rect(RenderSize);
            if (mButtonBridge.IsHovering)
            {
                // Hovering fills the area with the system highlight brush; otherwise a transparent
                // fill still keeps the whole area hit-testable.
                inContext.DrawRectangle(SystemColors.HighlightBrush, null, area);
            }
            else
            {
                inContext.DrawRectangle(Brushes.Transparent, null, area);
            }

            int badgeNumber = mButtonBridge.BadgeNumber;
            // The badge diameter is half the shorter side: a 40x30 button gives radius 7.5 and
            // centre (32.5, 7.5), so the circle touches the top and right edges.
            double radius = Math.Min(ActualWidth, ActualHeight) * BADGE_SCALE / 2;
            // A badge number of zero or less, or a zero-sized button, shows no badge.
            if (badgeNumber > 0 && radius > 0)
            {
                Point center = new Point(ActualWidth - radius, radius);
                inContext.DrawEllipse(Brushes.Red, null, center, radius, radius);

                // The font size is 1.2 times the radius, 9 in the example above, and the DPI of
                // this element keeps the text sharp at any scaling.
                FormattedText text = new FormattedText(badgeNumber.ToString(CultureInfo.CurrentCulture), CultureInfo.CurrentUICulture,
                    FlowDirection.LeftToRight, new Typeface(SystemFonts.MessageFontFamily, FontStyles.Normal, FontWeights.Bold, FontStretches.Normal),
                    radius * 1.2, Brushes.White, VisualTreeHelper.GetDpi(this).PixelsPerDip);
                // Offsets by half the measured text size so the number is centred on the circle.
                inContext.DrawText(text, new Point(center.X - text.Width / 2, center.Y - text.Height / 2));
            }
        }

        private void onBridgePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            InvalidateVisual();
        }

        public void Dispose()
        {
            mBridge.PropertyChanged -= onBridgePropertyChanged;
            mButtonBridge = null;
            mBridge = null;
        }
    }
}
