namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a <see cref="SimpleButton"/>.
    /// </summary>
    public interface ISimpleButtonBridge
    {
    }
}
