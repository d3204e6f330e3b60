using System.Windows;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// A check box that reports its check state to its bridge.
    /// </summary>
    public class CheckBox : System.Windows.Controls.CheckBox
    {
        protected IFrameworkObjectBridge mBridge;

        private ICheckBoxBridge mCheckBoxBridge;

        public CheckBox(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
            mCheckBoxBridge = (ICheckBoxBridge)inBridge;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            mCheckBoxBridge.checkChanged(true);
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            mCheckBoxBridge.checkChanged(false);
        }
    }
}
