namespace Cyrofen.Painter.Framework.Win.Managed
{
	/// <summary> Bridge of a native Win32 control host, which holds the controls of its child objects. </summary>
	public class ControlHost : NativeObjectBridge<Cyrofen.Painter.Framework.Object>, Cyrofen.Painter.Framework.Win.Assembly.IChildContainer
	{
		/// <summary>
		/// Binds to the generic native Object type rather than to a dedicated host type.
		/// </summary>
		public unsafe ControlHost( Cyrofen.Painter.Framework.Object* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	/// <summary> Bridge of a native WPF control host. </summary>
	public class WPFControlHost : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.WPFControlHost>
	{
		/// <summary>
		/// Only stores the pointer. The base class supplies the change notifications.
		/// </summary>
		public unsafe WPFControlHost( Cyrofen.Painter.Framework.Win.Unmanaged.WPFControlHost* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}

	/// <summary> The managed side of the native WPF system access. </summary>
	public class WPFSystemAccess : IManagedObject
	{
	}
}
