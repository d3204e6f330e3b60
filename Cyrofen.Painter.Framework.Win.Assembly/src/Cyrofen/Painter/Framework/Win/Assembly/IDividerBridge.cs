namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a <see cref="Divider"/>.
    /// </summary>
    public interface IDividerBridge
    {
        /// <summary>
        /// Getter only: the view reads these values and cannot change them.
        /// </summary>
        float StrokeWidth { get; }

        DividerOrientationType OrientationType { get; }

        DividerStyleType StyleType { get; }
    }
}
