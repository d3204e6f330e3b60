using System.Windows.Controls;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// A panel of a palette; its children are placed on it by position.
    /// </summary>
    public class Panel : Canvas
    {
        protected IFrameworkObjectBridge mBridge;

        public Panel(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }

        /// <summary> Takes the position and size of the native panel. </summary>
        public void initializeControl()
        {
            // Children placed beyond the panel's bounds are cut off instead of drawing over
            // neighbouring controls.
            ClipToBounds = true;
            // Needs the bridge given to the constructor, because it reads the native position and
            // size from it.
            moveAndSize(mBridge.X, mBridge.Y, mBridge.FrameworkWidth, mBridge.FrameworkHeight);
        }
    }
}
