// Stand-in for the native Painter framework: calls made by the Win.Unmanaged bridge classes.
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// What the host's framework palettes do when the keyboard modifiers change (the native palette's own handler).
    /// The host sets it; it gets the palette that was told.
    /// </summary>
    internal static Action<IntPtr> PaletteModifierChangedHandler;

    internal static void NotifyPaletteModifierChanged(Cyrofen.Painter.Framework.Palette* inpPalette)
    {
        Action<IntPtr> handler = PaletteModifierChangedHandler;
        if (handler != null)
        {
            handler((IntPtr)inpPalette);
        }
    }
}
