using System;

namespace Cyrofen.Painter.Framework.Win.Assembly
{
    /// <summary>
    /// The sides of the main window a palette can dock to.
    /// </summary>
    [Flags]
    public enum DockingArea
    {
        /// <summary>
        /// Flags: values combine, so eLeft | eTop is 3.
        /// </summary>
        None = 0,
        eLeft = 1,
        eTop = 2,
        eRight = 4,
        eBottom = 8
    }
}
