/*
 * Wraps a native palette button and exposes its hover state and badge count, read from the native
 * object's fields on every get. Construction, notification and teardown all go through the adapter
 * base.
 */
using System.Windows;
using Cyrofen.Painter.Framework.Win.Unmanaged;
using Cyrofen.Painter.Utility;
using Cyrofen.Painter.Framework.Win.Assembly.CustomControls;
using Cyrofen.Painter.Framework.Win.Assembly;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Cyrofen.Painter.Framework.Win.Managed {
	public class  CustomPaletteButton : CustomPaletteButtonAdapter, ICustomPaletteButtonBridge
    {
        public unsafe CustomPaletteButton(Cyrofen.Painter.Framework.Win.Unmanaged.CustomPaletteButton* pUnmanagedObject) : base(pUnmanagedObject)
		{
		}

		/// <summary> Support for ICustomPaletteButtonBridge interface. </summary>
		public virtual unsafe bool IsHovering
		{
            // Marshals as a one-byte bool; any nonzero native byte reads as true.
            [return:MarshalAs(UnmanagedType.U1)]
			get { return mpUnmanagedObject->mIsHovering != 0; }
		}
		public virtual unsafe int BadgeNumber
		{
			get { return mpUnmanagedObject->mBadgeNumber ; }
			// Raises a BadgeNumber change notification through the adapter; reads still come from
			// the native field.
			set { OnPropertyChanged("BadgeNumber"); }
		}
		public void invalidate()
		{
			mrefManagedObject.invalidate();
		}
		public override void create()
		{
			base.create();
		}

        /// <summary>
        /// Both branches pass the flag on unchanged; the adapter releases its references only when
        /// disposing is true.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
        {
			if (disposing)
			{
				base.Dispose(true);
				return;
			}
			base.Dispose(false);
		}
	}
}
