/*
 * Wraps a pointer to a native label and forwards disposal to the base class unchanged; an
 * alignment change reported from the native side raises managed property-change notices.
 */
namespace Cyrofen.Painter.Framework.Win.Managed
{
    public class Label : LabelBase, global::Cyrofen.Painter.Framework.Win.Assembly.ILabelBridge
	{
		public unsafe Label(Unmanaged.Label* pUnmanagedObject)
			: base(pUnmanagedObject)
		{
		}


		public virtual void textAlignmentChanged()
		{
			OnPropertyChanged("TextAlignment");
			// One alignment callback raises both names, so anything bound to TextWrapping also
			// refreshes.
			OnPropertyChanged("TextWrapping");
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
