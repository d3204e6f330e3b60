namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// A radio button; its bridge listens to its Checked event itself.
    /// </summary>
    public class RadioButton : System.Windows.Controls.RadioButton
    {
        protected IFrameworkObjectBridge mBridge;

        public RadioButton(IFrameworkObjectBridge inBridge)
        {
            // The bridge subscribes to Checked itself, so this class passes nothing on to it.
            mBridge = inBridge;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }
    }
}
