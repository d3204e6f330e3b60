/*
 * Draws a hue ring centred in the control as 72 wedges, each filled with the fully saturated
 * colour of its starting hue. Every render rebuilds the geometry from the current size; nothing is
 * cached, and the bridge is kept but not read here.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// Draws a hue ring; the bridge redraws it through InvalidateVisual.
    /// </summary>
    public class ColorWheel : FrameworkElement
    {
        /// <summary>
        /// Each wedge spans 360 / 72 = 5 degrees, so neighbouring wedges differ by 5 degrees of
        /// hue.
        /// </summary>
        private const int SEGMENT_COUNT = 72;
        /// <summary>
        /// The inner radius is three quarters of the outer; in a 200x100 control the outer radius
        /// is 50, the inner 37.5, and the ring 12.5 pixels thick.
        /// </summary>
        private const double RING_RATIO = 0.75;

        protected IFrameworkObjectBridge mBridge;

        public ColorWheel(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }

        protected override void OnRender(DrawingContext inContext)
        {
            double outerRadius = Math.Min(ActualWidth, ActualHeight) / 2;
            // A zero-sized control has no radius, and nothing is drawn.
            if (outerRadius <= 0)
            {
                return;
            }
            double innerRadius = outerRadius * RING_RATIO;
            Point center = new Point(ActualWidth / 2, ActualHeight / 2);
            // Angles are in radians and start at the right of the centre; because WPF's y axis
            // points down, rising angles turn clockwise on screen, matching the clockwise outer
            // arc.
            double step = 2 * Math.PI / SEGMENT_COUNT;

            for (int i = 0; i < SEGMENT_COUNT; i++)
            {
                double startAngle = i * step;
                double endAngle = (i + 1) * step;

                StreamGeometry segment = new StreamGeometry();
                using (StreamGeometryContext context = segment.Open())
                {
                    // The closed figure runs from the inner start point out to the outer circle,
                    // clockwise along it, back in, and counterclockwise along the inner circle to
                    // the start.
                    context.BeginFigure(pointAt(center, innerRadius, startAngle), true, true);
                    context.LineTo(pointAt(center, outerRadius, startAngle), true, false);
                    context.ArcTo(pointAt(center, outerRadius, endAngle), new Size(outerRadius, outerRadius), 0, false, SweepDirection.Clockwise, true, false);
                    context.LineTo(pointAt(center, innerRadius, endAngle), true, false);
                    context.ArcTo(pointAt(center, innerRadius, startAngle), new Size(innerRadius, innerRadius), 0, false, SweepDirection.Counterclockwise, true, false);
                }
                // Freezing makes the finished geometry read-only before it is handed to the
                // drawing context.
                segment.Freeze();

                inContext.DrawGeometry(new SolidColorBrush(hueToColor(i * 360.0 / SEGMENT_COUNT)), null, segment);
            }
        }

        private static Point pointAt(Point inCenter, double inRadius, double inAngle)
        {
            return new Point(inCenter.X + inRadius * Math.Cos(inAngle), inCenter.Y + inRadius * Math.Sin(inAngle));
        }

        /// <summary> The fully saturated, full value colour of a hue in degrees. </summary>
        private static Color hueToColor(double inHue)
        {
            // Splits the hue into six 60-degree sectors; at 75 degrees the sector is 1.25, index
            // 1, rising round(63.75) = 64 and falling 191, giving (191, 255, 0).
            double sector = inHue / 60.0;
            // The modulo maps 360 degrees back to sector 0, so a full turn returns red.
            int index = (int)Math.Floor(sector) % 6;
            byte rising = (byte)Math.Round(255 * (sector - Math.Floor(sector)));
            byte falling = (byte)(255 - rising);
            switch (index)
            {
                case 0:
                    return Color.FromRgb(255, rising, 0);
                case 1:
                    return Color.FromRgb(falling, 255, 0);
                case 2:
                    return Color.FromRgb(0, 255, rising);
                case 3:
                    return Color.FromRgb(0, falling, 255);
                case 4:
                    return Color.FromRgb(rising, 0, 255);
                default:
                    return Color.FromRgb(255, 0, falling);
            }
        }
    }
}
