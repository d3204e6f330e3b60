using System.Windows;
using System.Windows.Controls;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// A push button.
    /// </summary>
    public class SimpleButton : Button
    {
        protected IFrameworkObjectBridge mBridge;

        public SimpleButton(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }

        /// <summary> The screen position of the button's top left corner. </summary>
        public Point getGlobalPosition()
        {
            // PointToScreen returns device pixels and throws if the button is not connected to a
            // presentation source.
            return PointToScreen(new Point(0, 0));
        }
    }
}
