/*
 * Moves and sizes the palette's hosted Win32 window to the palette's framework position and size
 * through SetWindowPos.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	public partial class DockPalette
	{
		#region Constants

		private const uint SWP_NOZORDER = 0x0004;
		private const uint SWP_NOACTIVATE = 0x0010;

		#endregion

		#region Native Methods

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool SetWindowPos( IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags );

		#endregion

		/// <summary> Places the hosted window at the palette's position and size. </summary>
		private void positionHwndSource()
		{
			if( HwndSource != null )
			{
				// NOZORDER and NOACTIVATE leave the stacking order and focus unchanged; the long
				// values are cast to int for the call.
				SetWindowPos( HwndSource.Handle, IntPtr.Zero, (int)X, (int)Y, (int)FrameworkWidth, (int)FrameworkHeight, SWP_NOZORDER | SWP_NOACTIVATE );
			}
		}
	}
}
