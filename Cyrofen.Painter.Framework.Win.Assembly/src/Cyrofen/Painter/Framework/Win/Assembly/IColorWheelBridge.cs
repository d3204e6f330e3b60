namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a <see cref="ColorWheel"/>.
    /// </summary>
    public interface IColorWheelBridge
    {
    }
}
