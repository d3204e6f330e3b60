namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a <see cref="Selector"/>.
    /// </summary>
    public interface ISelectorBridge
    {
    }
}
