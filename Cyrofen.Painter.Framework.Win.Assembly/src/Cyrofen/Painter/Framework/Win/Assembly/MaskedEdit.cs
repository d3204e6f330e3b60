using System.Windows.Controls;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// A text edit field.
    /// </summary>
    public class MaskedEdit : TextBox
    {
        protected IFrameworkObjectBridge mBridge;

        public MaskedEdit(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }

        /// <summary> Called when the bridge goes away: the edit no longer talks to it. </summary>
        public void onBridgeShutDown()
        {
            // This drops the edit's only link to the bridge; any later code that uses mBridge must
            // first check it for null.
            mBridge = null;
        }
    }
}
