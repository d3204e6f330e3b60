namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a <see cref="ComboBox"/>.
    /// </summary>
    public interface IComboBoxBridge
    {
        /// <summary> The texts of the native combo box's items, in order. </summary>
        string[] getItems();

        /// <summary>
        /// Selections set by fillCombo or setSelectedItem are not reported here.
        /// </summary>
        void notifySelectionChanged(int inIndex);
    }
}
