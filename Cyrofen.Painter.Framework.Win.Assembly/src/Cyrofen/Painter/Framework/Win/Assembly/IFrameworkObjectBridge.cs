using System.ComponentModel;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge that joins a control to its native framework object.
    /// </summary>
    public interface IFrameworkObjectBridge : INotifyPropertyChanged
    {
        /// <summary>
        /// Position and size are longs; Panel.initializeControl passes all four straight to
        /// moveAndSize.
        /// </summary>
        long X { get; }

        long Y { get; }

        long FrameworkWidth { get; }

        long FrameworkHeight { get; }
    }
}
