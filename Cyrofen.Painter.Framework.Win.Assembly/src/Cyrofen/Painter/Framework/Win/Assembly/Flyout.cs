using System.Windows.Controls;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// A fly-out area; its children are placed on it by position.
    /// </summary>
    public class Flyout : Canvas
    {
        protected IFrameworkObjectBridge mBridge;

        public Flyout(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
        }

        /// <summary>
        /// Places the fly-out on its parent's canvas; its own children are positioned relative to
        /// it.
        /// </summary>
        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }
    }
}
