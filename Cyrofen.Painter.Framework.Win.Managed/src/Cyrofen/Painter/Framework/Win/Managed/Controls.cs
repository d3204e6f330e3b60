/*
 * Wraps native controls and dialogs in bridges that hold only the native pointer. Each class just
 * passes its pointer to NativeObjectBridge, which supplies the Caption and Tooltip setters,
 * create, and property-change notification. None of these classes has a WPF control of its own
 * here, so nothing is attached or detached for them.
 */
namespace Cyrofen.Painter.Framework.Win.Managed
{
	/// <summary>
	/// create on these classes raises PropertyChanged with an empty name, which WPF bindings take
	/// as a change of every property.
	/// </summary>
	public class ListBox : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.ListBox>
	{
		public unsafe ListBox( Cyrofen.Painter.Framework.Win.Unmanaged.ListBox* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	public class TreeView : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.TreeView>
	{
		public unsafe TreeView( Cyrofen.Painter.Framework.Win.Unmanaged.TreeView* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	public class SearchBox : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.SearchBox>
	{
		public unsafe SearchBox( Cyrofen.Painter.Framework.Win.Unmanaged.SearchBox* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	/// <summary>
	/// The type argument fixes which native type the inherited mpUnmanagedObject points at.
	/// </summary>
	public class Slider : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.Slider>
	{
		public unsafe Slider( Cyrofen.Painter.Framework.Win.Unmanaged.Slider* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	public class WindControl : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.WindControl>
	{
		public unsafe WindControl( Cyrofen.Painter.Framework.Win.Unmanaged.WindControl* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	public class Menu : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.Menu>
	{
		public unsafe Menu( Cyrofen.Painter.Framework.Win.Unmanaged.Menu* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	public class MenuItem : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.MenuItem>
	{
		public unsafe MenuItem( Cyrofen.Painter.Framework.Win.Unmanaged.MenuItem* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	public class NewDialog : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.NewDialog>
	{
		public unsafe NewDialog( Cyrofen.Painter.Framework.Win.Unmanaged.NewDialog* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	public class ProgressDialog : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.ProgressDialog>
	{
		public unsafe ProgressDialog( Cyrofen.Painter.Framework.Win.Unmanaged.ProgressDialog* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}
}
