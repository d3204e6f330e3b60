namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a <see cref="Label"/>.
    /// </summary>
    public interface ILabelBridge
    {
    }
}
