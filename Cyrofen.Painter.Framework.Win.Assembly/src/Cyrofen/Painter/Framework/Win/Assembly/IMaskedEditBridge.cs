namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a <see cref="MaskedEdit"/>.
    /// </summary>
    public interface IMaskedEditBridge
    {
    }
}
