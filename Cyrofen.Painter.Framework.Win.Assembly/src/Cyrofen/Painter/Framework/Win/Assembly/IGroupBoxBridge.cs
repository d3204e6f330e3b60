namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a <see cref="GroupBox"/>.
    /// </summary>
    public interface IGroupBoxBridge
    {
    }
}
