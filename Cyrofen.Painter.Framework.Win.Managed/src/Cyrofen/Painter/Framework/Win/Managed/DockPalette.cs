/*
 * Turns the generic palette control into a dockable palette that may also own a separate Win32
 * window, hosted through an HwndSource. Moving, showing and hiding apply the base palette's change
 * first and then repeat it on that native window through positionHwndSource or user32 ShowWindow.
 * The bridge members here are defaults: location changes are accepted, docking is refused at every
 * area and no docking positions are reported.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Interop;

using Cyrofen.Painter.Framework.Win.Assembly;
using Cyrofen.Painter.Framework.Win.Unmanaged;
using Cyrofen.Painter.Framework.Win;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	public partial class DockPalette: PaletteControl, IDockPaletteBridge
	{
		#region Constants

		/// <summary>
		/// Show commands for ShowWindow: 0 hides the window, and 5 activates it and shows it at its
		/// current size and position.
		/// </summary>
		private const int SW_HIDE = 0;
		private const int SW_SHOW = 5;

		#endregion

		#region Constructor

		public unsafe DockPalette( Cyrofen.Painter.Framework.Win.Unmanaged.Palette* pUnmanagedObject ):
			base( pUnmanagedObject )
		{
		}
		#endregion

		#region Native Methods

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool ShowWindow( IntPtr hWnd, int nCmdShow );

		#endregion

		#region PaletteControl Overrides

		public override void moveAndSize( long inX, long inY, long inWidth, long inHeight )
		{
			base.moveAndSize( inX, inY, inWidth, inHeight );
			positionHwndSource();
		}

		public override void showUI()
		{
			base.showUI();
			// Skipped when no HwndSource has been assigned, so a palette without a native window
			// only changes its WPF visibility.
			if( HwndSource != null )
			{
				ShowWindow( HwndSource.Handle, SW_SHOW );
			}
		}

		public override void hideUI()
		{
			base.hideUI();
			if( HwndSource != null )
			{
				ShowWindow( HwndSource.Handle, SW_HIDE );
			}
		}

		#endregion

		#region IDockPaletteBridge Implementation

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool notifyLocationChanged()
        {
            return true;
        }

        public virtual void notifyModifierChanged()
        {
        }

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool isDockableAtPosition( DockingArea dockingArea )
		{
			return false;
		}

		public virtual HwndSource HwndSource
		{
			get
			{
				return mHwndSource;
			}
			set
			{
				mHwndSource = value;
			}
		}

		public virtual DockingArea LogicalDockingPositions
		{
			get
			{
				return DockingArea.None;
			}
		}
		#endregion
	}
}
