namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The edge of its box a <see cref="Divider"/> draws its line on.
    /// </summary>
    public enum DividerOrientationType
    {
        /// <summary>
        /// LEFT also stands for the top edge when the divider is horizontal.
        /// </summary>
        LEFT,
        RIGHT
    }
}
