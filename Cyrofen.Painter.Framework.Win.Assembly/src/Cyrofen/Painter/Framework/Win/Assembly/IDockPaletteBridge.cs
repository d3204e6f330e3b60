using System.Windows.Interop;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a dockable <see cref="DockPalette"/>.
    /// </summary>
    public interface IDockPaletteBridge
    {
        bool notifyLocationChanged();

        void notifyModifierChanged();

        /// <summary>
        /// Settable, so the window's HwndSource can be handed to the bridge after the palette is
        /// created.
        /// </summary>
        HwndSource HwndSource { get; set; }
    }
}
