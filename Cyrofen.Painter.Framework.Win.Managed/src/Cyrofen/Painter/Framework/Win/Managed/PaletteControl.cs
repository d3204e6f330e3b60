/*
 * Supplies the shared palette behaviour on top of the bridge: the palette hosts its own child
 * controls, finishes setting up the view after create, and shows or hides it through WPF
 * visibility. Its orientation and chrome options are read from one native flags word, with each
 * flag tested by its bit.
 */
using System;
using System.Windows;

using Cyrofen.Painter.Framework.Win.Assembly;
using Cyrofen.Painter.Framework.Win.Unmanaged;
using Cyrofen.Painter.Framework.Win;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	/// <summary>
	/// Base class for all palettes that support a Cyrofen Painter Core object.
	/// </summary>
	public class PaletteControl: PaletteBridgeBase, IChildControlHost, ICommonPalette
	{
		#region Constants

		/// <summary>
		/// Byte offset of the native palette's flags word; each FLAG constant is a single bit
		/// within it.
		/// </summary>
		private const int PALETTE_FLAGS_OFFSET = 3212;
		private const int FLAG_CLOSABLE = 256;
		private const int FLAG_RESIZABLE = 512;
		private const int FLAG_MOVEABLE = 4096;
		private const int FLAG_WINDOW_CHROME = 32768;
		private const int FLAG_HORIZONTAL = 65536;

		#endregion

		#region Constructor

		public unsafe PaletteControl( Cyrofen.Painter.Framework.Win.Unmanaged.Palette* pUnmanagedObject ):
			base( pUnmanagedObject )
		{
		}
		#endregion

		#region IChildControlHost Implementation

		public override IChildControlHost ChildControlHost
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// The view is initialized only after the base creation step has completed.
		/// </summary>
		public override void create()
		{
			base.create();

			mrefManagedObject.initializeControl();
		}

		public virtual void postCreate()
		{
		}
		#endregion

		#region ICommonPalette Implementation

		/// <summary>
		/// Converts the view's top-left corner to screen coordinates; WPF throws if the view is not
		/// yet connected to a presentation source.
		/// </summary>
		public virtual Point GlobalPosition
		{
			get
			{
				Point p = new Point( 0, 0 );
				return mrefManagedObject.PointToScreen(p);
			}
		}

		public virtual ValueType Padding
		{
			get
			{
				return mrefManagedObject.InternalPadding;
			}
		}

		public virtual void showUI()
		{
			mrefManagedObject.Visibility = Visibility.Visible;
    	}

		public virtual void hideUI()
		{
			// Hidden rather than Collapsed, so the view keeps its layout space while invisible.
			mrefManagedObject.Visibility = Visibility.Hidden;
		}

		public virtual System.Windows.Media.Color MyBackgroundColor { get; }
		public virtual int MyExtraPadding { get; }

		#endregion

		#region Misc

		/// <summary>
		/// Masks the flags word with one bit. For example, flags 66048 (65536 + 512) make
		/// IsHorizontalOrientation and IsResizeable true and HasCloseButton false.
		/// </summary>
		public virtual unsafe bool IsHorizontalOrientation => (*(int*)((nint)mpUnmanagedObject + PALETTE_FLAGS_OFFSET) & FLAG_HORIZONTAL) == FLAG_HORIZONTAL;

		public virtual unsafe bool HasCloseButton => (*(int*)((nint)mpUnmanagedObject + PALETTE_FLAGS_OFFSET) & FLAG_CLOSABLE) == FLAG_CLOSABLE;

		public virtual unsafe bool IsMoveable => (*(int*)((nint)mpUnmanagedObject + PALETTE_FLAGS_OFFSET) & FLAG_MOVEABLE) == FLAG_MOVEABLE;

		public virtual unsafe bool IsResizeable => (*(int*)((nint)mpUnmanagedObject + PALETTE_FLAGS_OFFSET) & FLAG_RESIZABLE) == FLAG_RESIZABLE;

		public virtual unsafe bool HasWindowChrome => (*(int*)((nint)mpUnmanagedObject + PALETTE_FLAGS_OFFSET) & FLAG_WINDOW_CHROME) == FLAG_WINDOW_CHROME;

		public virtual bool SupportsDragDrop => true;

		public virtual bool SupportsSnapping { get; }
		public virtual bool SupportsDocking => false;

		#endregion
	}
}
