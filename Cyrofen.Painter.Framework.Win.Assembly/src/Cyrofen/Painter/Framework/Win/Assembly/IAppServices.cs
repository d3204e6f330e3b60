namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The services of the host application, handed to <see cref="App"/>.
    /// </summary>
    public interface IAppServices
    {
    }
}
