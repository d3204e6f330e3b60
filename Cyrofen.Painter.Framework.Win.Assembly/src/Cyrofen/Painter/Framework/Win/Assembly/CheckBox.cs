/*
 * Wraps the WPF check box so that each user click, once the base class has toggled the state,
 * reaches the bridge as a plain boolean.
 */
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

        protected override void OnClick()
        {
            base.OnClick();
            // IsChecked is a nullable bool, so comparing with true reports both false and the
            // indeterminate null as false.
            mCheckBoxBridge.checkChanged(IsChecked == true);
        }
    }
}
