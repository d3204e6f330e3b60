namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a <see cref="Panel"/>.
    /// </summary>
    public interface IPanelBridge
    {
    }
}
