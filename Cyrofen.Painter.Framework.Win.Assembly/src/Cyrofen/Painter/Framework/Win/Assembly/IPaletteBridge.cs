namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a floating <see cref="DockPalette"/>.
    /// </summary>
    public interface IPaletteBridge
    {
        /// <summary>
        /// The same call as on IDockPaletteBridge, for the floating palette.
        /// </summary>
        void notifyModifierChanged();
    }
}
