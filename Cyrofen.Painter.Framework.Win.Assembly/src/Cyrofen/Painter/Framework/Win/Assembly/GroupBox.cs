using System.Windows.Controls;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// A group box whose content is a canvas that holds the group's children.
    /// </summary>
    public class GroupBox : System.Windows.Controls.GroupBox
    {
        protected IFrameworkObjectBridge mBridge;

        public GroupBox(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }

        /// <summary> Makes the canvas for the children and takes the position and size of the native group box. </summary>
        public void initializeControl()
        {
            // Replaces any earlier content, so children placed before this call are dropped.
            Content = new Canvas();
            // Takes the position and size of the native group box.
            moveAndSize(mBridge.X, mBridge.Y, mBridge.FrameworkWidth, mBridge.FrameworkHeight);
        }
    }
}
