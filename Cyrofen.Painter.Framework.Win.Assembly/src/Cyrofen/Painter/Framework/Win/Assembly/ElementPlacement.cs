using System.Windows;
using System.Windows.Controls;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// Places a control on the canvas of its parent control.
    /// </summary>
    internal static class ElementPlacement
    {
        /// <summary>
        /// Left and top take effect only when the element's parent is a Canvas; width and height
        /// fix its size.
        /// </summary>
        internal static void moveAndSize(FrameworkElement inElement, long inX, long inY, long inWidth, long inHeight)
        {
            Canvas.SetLeft(inElement, inX);
            Canvas.SetTop(inElement, inY);
            inElement.Width = inWidth;
            inElement.Height = inHeight;
        }
    }
}
