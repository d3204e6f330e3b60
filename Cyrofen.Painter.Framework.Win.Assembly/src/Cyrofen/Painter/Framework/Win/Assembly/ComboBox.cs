/*
 * Mirrors a native combo box. fillCombo and setSelectedItem push the bridge's items and selection
 * into the control, and OnSelectionChanged reports only the user's own changes back. Programmatic
 * changes set mIsUpdating, so they do not echo back to the bridge.
 */
using System.Windows.Controls;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// A combo box that takes its items from its bridge and reports the user's selection to it.
    /// </summary>
    public class ComboBox : System.Windows.Controls.ComboBox
    {
        protected IFrameworkObjectBridge mBridge;

        private IComboBoxBridge mComboBoxBridge;

        /// <summary>
        /// True only while code changes the items or selection; the finally blocks clear it even if
        /// the bridge or a setter throws.
        /// </summary>
        private bool mIsUpdating;

        public ComboBox(IFrameworkObjectBridge inBridge)
        {
            mBridge = inBridge;
            mComboBoxBridge = (IComboBoxBridge)inBridge;
        }

        public void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            ElementPlacement.moveAndSize(this, inX, inY, inWidth, inHeight);
        }

        /// <summary> Replaces the items by those of the native combo box and keeps the selected index. </summary>
        public void fillCombo()
        {
            mIsUpdating = true;
            try
            {
                // Read before Items.Clear, which drops the selection.
                int selected = SelectedIndex;
                Items.Clear();
                foreach (string item in mComboBoxBridge.getItems())
                {
                    Items.Add(item);
                }
                // An index that no longer exists becomes -1 (no selection): a saved 4 with three
                // new items gives -1, and a saved -1 stays -1.
                SelectedIndex = selected < Items.Count ? selected : -1;
            }
            finally
            {
                mIsUpdating = false;
            }
        }

        public void setSelectedItem(int inIndex)
        {
            mIsUpdating = true;
            try
            {
                SelectedIndex = inIndex;
            }
            finally
            {
                mIsUpdating = false;
            }
        }

        public int getSelectedItem()
        {
            return SelectedIndex;
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (!mIsUpdating)
            {
                mComboBoxBridge.notifySelectionChanged(SelectedIndex);
            }
        }
    }
}
