/*
 * Wraps the WPF Label to keep the bridge that created it and to place itself through
 * ElementPlacement, like the other controls here.
 */
namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// A text label.
    /// </summary>
    public class Label : System.Windows.Controls.Label
    {
        protected IFrameworkObjectBridge mBridge;

        public Label(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }
    }
}
