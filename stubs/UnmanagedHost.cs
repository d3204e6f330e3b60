// Stand-in for the native Painter framework: calls made by the Win.Unmanaged bridge classes.
internal unsafe partial class Module1
{
    /// <summary> The framework palette's handler of a keyboard modifier change. </summary>
    internal static void NotifyPaletteModifierChanged(Cyrofen.Painter.Framework.Palette* inpPalette)
    {
        inpPalette->mModifierChangeCount++;
    }
}
