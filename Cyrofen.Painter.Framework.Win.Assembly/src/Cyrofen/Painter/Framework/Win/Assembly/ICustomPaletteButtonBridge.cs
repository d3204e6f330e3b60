namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a <see cref="CustomControls.CustomPaletteButton"/>.
    /// </summary>
    public interface ICustomPaletteButtonBridge
    {
        bool IsHovering { get; }

        /// <summary>
        /// Zero or less shows no badge.
        /// </summary>
        int BadgeNumber { get; }
    }
}
