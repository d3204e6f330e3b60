/// <summary>
/// Holds an empty static method and a bridge that wraps a native masked-edit pointer and relays
/// shutdown, focus, selection and scrolling to the managed control in mrefManagedObject. Each relay
/// casts that control to the WPF type that owns the member, so a control of another type throws
/// InvalidCastException. Disposal passes its flag to the base class unchanged.
/// </summary>
internal class EmptyDelegate
{
	public static void do_nothing()
	{
	}
}
namespace Cyrofen.Painter.Framework.Win.Managed
{
    public class MaskedEdit : TextEditBase, global::Cyrofen.Painter.Framework.Win.Assembly.IMaskedEditBridge
    {
		public unsafe MaskedEdit(global::Cyrofen.Painter.Framework.Win.Unmanaged.MaskedEdit* pUnmanagedObject)
			: base(pUnmanagedObject)
		{
		}


        public void onBridgeShutDown()
		{
			global::Cyrofen.Painter.Framework.Win.Assembly.MaskedEdit edit = mrefManagedObject;
			// Casting to object makes this a plain reference check that skips any overloaded
			// equality; with no managed control, shutdown does nothing.
			if ((object)edit != null)
			{
				edit.onBridgeShutDown();
			}
		}


		public void Focus()
		{
            ((global::System.Windows.UIElement)mrefManagedObject).Focus();
		}


		public void Select(int start, int length)
		{
            ((global::System.Windows.Controls.TextBox)mrefManagedObject).Select(start, length);
		}


		public void ScrollToHome()
		{
            ((global::System.Windows.Controls.Primitives.TextBoxBase)mrefManagedObject).ScrollToHome();
		}


		public void ScrollToEnd()
		{
            ((global::System.Windows.Controls.Primitives.TextBoxBase)mrefManagedObject).ScrollToEnd();
		}


        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
