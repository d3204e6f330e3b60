using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace Cyrofen.Painter.Framework.Win.Example
{
	/// <summary>
	/// A host showing one label of the library in a window (Windows only).
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static unsafe void Main()
		{
			// The native label the host owns: zeroed memory of the bridge object's size.
			int size = sizeof( Unmanaged.Label );
			IntPtr native = Marshal.AllocHGlobal( size );
			for( int i = 0; i < size; i++ )
			{
				((byte*)native)[i] = 0;
			}

			// Its bridge, as the library's factories create it, then its view.
			var label = new Managed.Label( (Unmanaged.Label*)native );
			label.Caption = "Brush Library";
			label.moveAndSize( 10, 10, 200, 24 );

			var window = new Window { Title = "Painter", Width = 320, Height = 120, Content = label.View };
			new Application().Run( window );

			label.Dispose();
			Marshal.FreeHGlobal( native );
		}
	}
}
