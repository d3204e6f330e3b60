/*
 * Concrete flyout bridge that only passes the native flyout pointer on to FlyoutBridgeBase.
 */
using Cyrofen.Painter.Framework.Win.Assembly;
using Cyrofen.Painter.Framework.Win.Unmanaged;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	public class Flyout : FlyoutBridgeBase
	{
		#region Constructor

		public unsafe Flyout( Cyrofen.Painter.Framework.Win.Unmanaged.Flyout* pUnmanagedObject ):
			base( pUnmanagedObject )
		{
		}
		#endregion
	}
}
