/*
 * The contract a ColorIndicator reads on every render, for brushes, shape, visibility flags and
 * stroke widths, and calls from left mouse presses through the notify methods.
 */
using System.Windows.Media;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a <see cref="ColorIndicator"/>.
    /// </summary>
    public interface IColorIndicatorBridge
    {
        void notify_PrimaryColorClick();

        void notify_SecondaryColorClick();

        void notify_PrimaryColorDoubleClick();

        void notify_SecondaryColorDoubleClick();

        void notify_SwitchSwatchesClick();

        Brush PrimaryColorBrush { get; }

        Brush SecondaryColorBrush { get; }

        bool CircularSwatch { get; }

        bool HasSecondaryColor { get; }

        bool HasSwitchColorsButton { get; }

        /// <summary>
        /// Whichever swatch is focused is drawn with ActiveStrokeWidth, the other with
        /// InactiveStrokeWidth.
        /// </summary>
        bool IsPrimaryColorFocused { get; }

        float ActiveStrokeWidth { get; }

        float InactiveStrokeWidth { get; }
    }
}
