/*
 * A horizontal StackPanel tied to a bridge: its children line up left to right in the order added,
 * and moveAndSize places the strip on its parent's canvas.
 */
using System.Windows.Controls;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// A row of colour swatches.
    /// </summary>
    public class ColorSwatchStrip : StackPanel
    {
        protected IFrameworkObjectBridge mBridge;

        public ColorSwatchStrip(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
            Orientation = Orientation.Horizontal;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }
    }
}
