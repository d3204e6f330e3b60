namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// How a <see cref="Divider"/> draws its line.
    /// </summary>
    public enum DividerStyleType
    {
        LINE,
        PERFORATED,
        /// <summary>
        /// REGULAR adds a white highlight line beside the gray one.
        /// </summary>
        REGULAR
    }
}
