namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a <see cref="CheckBox"/>.
    /// </summary>
    public interface ICheckBoxBridge
    {
        /// <summary>
        /// True only for the checked state; unchecked and indeterminate give false.
        /// </summary>
        void checkChanged(bool inValue);
    }
}
