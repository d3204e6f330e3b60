namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// Marks a bridge whose control holds the controls of child objects.
    /// </summary>
    public interface IChildContainer
    {
    }
}
