/*
 * Exposes a native divider's stroke width, orientation and style to managed code, converting
 * native numeric codes to managed enums on each read. Everything else comes from the adapter.
 */
using System.Windows;
using Cyrofen.Painter.Framework.Win.Managed;
using Cyrofen.Painter.Framework.Win.Unmanaged;
using Cyrofen.Painter.Utility;
using Cyrofen.Painter.Framework.Win.Assembly.CustomControls;
using Cyrofen.Painter.Framework.Win.Assembly;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Cyrofen.Painter.Framework.Win.Managed {
	public class  Divider : DividerAdapter, IDividerBridge
    {
        public unsafe Divider(Cyrofen.Painter.Framework.Win.Unmanaged.Divider* pUnmanagedObject) : base(pUnmanagedObject) 
		{ 

		}

		/// <summary> Support for IDividerBridge Interface. </summary> 
		public virtual unsafe float StrokeWidth
		{
			// Stroke width is a layout float at byte offset 3160 of the native divider.
			get { return Module1.LayoutFloat_GetValue((LayoutFloatBox*)((byte*)mpUnmanagedObject + 3160)); }
		}
		public virtual unsafe DividerOrientationType OrientationType
		{
			get
			{
				// Starts at the enum's zero value, which is returned for any native code the
				// switch does not list, such as 2.
				DividerOrientationType status = 0;
				switch (mpUnmanagedObject->mOrientationType)
				{
					case 0:
						{ status = DividerOrientationType.LEFT; break; }
					case 1:
						{ status = DividerOrientationType.RIGHT; break; }
				}
				return status;
			}
		}
		public virtual unsafe DividerStyleType StyleType
		{
			get
			{
				// Native 0, 1 and 2 map to LINE, PERFORATED and REGULAR; any other code returns
				// the zero value.
				DividerStyleType status = 0;
				switch (mpUnmanagedObject->mStyleType)
				{
					case 0:
						{ status = DividerStyleType.LINE; break; }
					case 1:
						{ status= DividerStyleType.PERFORATED; break; }
					case 2:
						{ status = DividerStyleType.REGULAR; break; }
				}
				return status;
			}
		}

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
