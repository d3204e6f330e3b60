/*
 * Draws a divider along the longer side of its box, on the edge the bridge chooses: gray, dotted
 * for PERFORATED, and with a white line beside it for REGULAR. The line is recomputed from the
 * current size and bridge values on every render, which happens again whenever the bridge raises
 * PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// A divider line along the long side of its box, drawn in the stroke width, edge and style of its bridge.
    /// </summary>
    public class Divider : FrameworkElement, IDisposable
    {
        protected IFrameworkObjectBridge mBridge;

        private IDividerBridge mDividerBridge;

        public Divider(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
            mDividerBridge = (IDividerBridge)inBridge;
            mBridge.PropertyChanged += onBridgePropertyChanged;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }

        protected override void OnRender(DrawingContext inContext)
        {
            double strokeWidth = mDividerBridge.StrokeWidth;
            DividerStyleType style = mDividerBridge.StyleType;
            // A square box counts as horizontal.
            bool isHorizontal = ActualWidth >= ActualHeight;
            double across = isHorizontal ? ActualHeight : ActualWidth;
            // The line's centre sits half a stroke inside the chosen edge: in a 100x6 box with
            // stroke 2, LEFT gives y = 1 and RIGHT gives y = 5.
            double offset = mDividerBridge.OrientationType == DividerOrientationType.LEFT ? strokeWidth / 2 : across - strokeWidth / 2;

            Pen pen = new Pen(Brushes.Gray, strokeWidth);
            if (style == DividerStyleType.PERFORATED)
            {
                // LINE and REGULAR draw solid; only PERFORATED uses dots.
                pen.DashStyle = DashStyles.Dot;
            }
            drawLine(inContext, pen, isHorizontal, offset);

            if (style == DividerStyleType.REGULAR)
            {
                // The white line sits one full stroke further inside, so the two lie side by side
                // without overlap; in the example above both edges put it at y = 3.
                double highlight = mDividerBridge.OrientationType == DividerOrientationType.LEFT ? offset + strokeWidth : offset - strokeWidth;
                drawLine(inContext, new Pen(Brushes.White, strokeWidth), isHorizontal, highlight);
            }
        }

        private void drawLine(DrawingContext inContext, Pen inPen, bool inIsHorizontal, double inOffset)
        {
            if (inIsHorizontal)
            {
                inContext.DrawLine(inPen, new Point(0, inOffset), new Point(ActualWidth, inOffset));
            }
            else
            {
                inContext.DrawLine(inPen, new Point(inOffset, 0), new Point(inOffset, ActualHeight));
            }
        }

        private void onBridgePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            InvalidateVisual();
        }

        public void Dispose()
        {
            mBridge.PropertyChanged -= onBridgePropertyChanged;
            mDividerBridge = null;
            mBridge = null;
        }
    }
}
