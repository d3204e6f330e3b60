namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The bridge of a <see cref="DropDownSlider"/>.
    /// </summary>
    public interface ISliderBridge
    {
        bool IsFilled { get; }

        bool HasTicks { get; }

        /// <summary>
        /// The slider's range and step; they are read-only to the view.
        /// </summary>
        double Min { get; }

        double Max { get; }

        double Step { get; }

        void setPreviewValue(double inValue);
    }
}
