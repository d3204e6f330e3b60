/*
 * Declares thin managed wrappers for native views and images, each tied to its native struct type
 * through NativeObjectBridge<T>. Every constructor passes its native pointer straight to the base
 * and adds no members of its own, so state and behavior come from that base.
 */
namespace Cyrofen.Painter.Framework.Win.Managed
{
	/// <summary>
	/// Wraps the 16-byte native ActiveImage struct.
	/// </summary>
	public class ActiveImage : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.ActiveImage>
	{
		public unsafe ActiveImage( Cyrofen.Painter.Framework.Win.Unmanaged.ActiveImage* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	/// <summary>
	/// Wraps the 16-byte native ChannelView struct.
	/// </summary>
	public class ChannelView : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.ChannelView>
	{
		public unsafe ChannelView( Cyrofen.Painter.Framework.Win.Unmanaged.ChannelView* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	/// <summary>
	/// Wraps the 16-byte native ImageListView struct.
	/// </summary>
	public class ImageListView : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.ImageListView>
	{
		public unsafe ImageListView( Cyrofen.Painter.Framework.Win.Unmanaged.ImageListView* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	/// <summary>
	/// Wraps the 16-byte native LayerView struct.
	/// </summary>
	public class LayerView : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.LayerView>
	{
		public unsafe LayerView( Cyrofen.Painter.Framework.Win.Unmanaged.LayerView* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	/// <summary>
	/// Wraps the 16-byte native LibraryCollectionView struct.
	/// </summary>
	public class LibraryCollectionView : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.LibraryCollectionView>
	{
		public unsafe LibraryCollectionView( Cyrofen.Painter.Framework.Win.Unmanaged.LibraryCollectionView* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	public class LibraryView : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.LibraryView>
	{
		public unsafe LibraryView( Cyrofen.Painter.Framework.Win.Unmanaged.LibraryView* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	public class RecentItemView : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.RecentItemView>
	{
		public unsafe RecentItemView( Cyrofen.Painter.Framework.Win.Unmanaged.RecentItemView* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	/// <summary>
	/// Wraps the 16-byte native StaticImage struct, like the other wrappers here.
	/// </summary>
	public class StaticImage : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.StaticImage>
	{
		public unsafe StaticImage( Cyrofen.Painter.Framework.Win.Unmanaged.StaticImage* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}
}
