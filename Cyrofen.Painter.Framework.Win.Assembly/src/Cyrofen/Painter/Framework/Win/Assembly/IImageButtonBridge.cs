namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of an <see cref="ImageButton"/>.
    /// </summary>
    public interface IImageButtonBridge
    {
        /// <summary>
        /// Each returns true when the native button handled the event; ImageButton then marks the
        /// mouse event handled.
        /// </summary>
        bool IsLeftButtonDownHandled();

        bool IsLeftButtonHoldHandled();

        bool IsRightButtonDownHandled();

        bool IsClickHandled();
    }
}
