using System.Runtime.InteropServices;

namespace Cyrofen.Painter.Framework.Win.Unmanaged
{
	/// <summary>
	/// Native bridge of a framework palette. Read at raw offsets only: the window style flags at +3212 and the colour at +3834.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 3840)]
	public struct Palette
	{
		/// <summary> Tells the native framework palette that the keyboard modifiers changed. </summary>
		public static unsafe void notifyModifierChanged( global::Cyrofen.Painter.Framework.Palette* inpPalette )
		{
			// The palette pointer is passed on unchanged, with no null check here.
			Module1.NotifyPaletteModifierChanged( inpPalette );
		}
	}
}
