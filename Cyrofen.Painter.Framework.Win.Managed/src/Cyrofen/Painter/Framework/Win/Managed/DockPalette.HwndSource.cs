/*
 * Releases the palette's HwndSource on explicit disposal and then always passes on to the base
 * Dispose. The finally block keeps base teardown running even if releasing the source throws.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;

using Cyrofen.Painter.Framework.Win.Assembly;
using Cyrofen.Painter.Framework.Win.Unmanaged;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	public partial class DockPalette
	{
		#region Fields

		protected HwndSource mHwndSource;
		#endregion

		private void InternalDispose0()
		{
			// Checks through the virtual property, so an override of HwndSource decides whether
			// the field is released and cleared.
			if( HwndSource != null )
            {
                IDisposable source = mHwndSource;
                if( source != null )
                {
                    source.Dispose();
                }
                mHwndSource = null;
            }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					InternalDispose0();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
	}
}
