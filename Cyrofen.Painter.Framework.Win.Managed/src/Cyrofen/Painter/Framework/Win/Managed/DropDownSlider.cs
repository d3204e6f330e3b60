/*
 * Exposes a native drop-down slider to its WPF view. Range and step are read from the unmanaged
 * object cast to a Slider, and setPosition pushes a value straight into the view's slider.
 */
using Cyrofen.Painter.Framework.Win.Assembly;
using Cyrofen.Painter.Framework.Win.Unmanaged;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	public class DropDownSlider : DropDownSliderBridgeBase, ISliderBridge
	{
		#region Constructor

		public unsafe DropDownSlider( Cyrofen.Painter.Framework.Win.Unmanaged.DropDownSlider* pUnmanagedObject ):
			base( pUnmanagedObject )
		{
		}
		#endregion

		#region Functions

		/// <summary>
		/// Writes only the view's Slider.Value; the native object is not told, unlike with
		/// setPreviewValue.
		/// </summary>
		public void setPosition( double inPosition )
		{
			mrefManagedObject.Slider.Value = inPosition;
		}

		#endregion

		#region ISliderBridge Implementation

		public virtual bool IsFilled
		{
			get
			{
				return true;
			}
		}

		public virtual bool HasTicks
		{
			get
			{
				return false;
			}
		}

		public virtual unsafe double Min
		{
			get
			{
				return ((Cyrofen.Painter.Framework.Slider*)mpUnmanagedObject)->getMin();
			}
		}

		public virtual unsafe double Max
		{
			get
			{
				return ((Cyrofen.Painter.Framework.Slider*)mpUnmanagedObject)->getMax();
			}
		}

		public virtual unsafe double Step
		{
			get
			{
				return ((Cyrofen.Painter.Framework.Slider*)mpUnmanagedObject)->getStep();
			}
		}

		/// <summary>
		/// Passes the value to the native slider's setPreviewValue and leaves the WPF view
		/// unchanged.
		/// </summary>
		public virtual unsafe void setPreviewValue( double inValue )
		{
			((Cyrofen.Painter.Framework.Slider*)mpUnmanagedObject)->setPreviewValue( inValue );
		}

		#endregion
	}
}
