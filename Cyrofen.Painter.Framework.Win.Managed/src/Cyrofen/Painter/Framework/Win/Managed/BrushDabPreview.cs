using System.Windows;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	public class BrushDabPreview : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.BrushDabPreview>
	{
		private int mPreviewWidth;
		private int mPreviewHeight;

		public unsafe BrushDabPreview( Cyrofen.Painter.Framework.Win.Unmanaged.BrushDabPreview* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}

		#region Properties

		public virtual int PreviewWidth => mPreviewWidth;

		public virtual int PreviewHeight => mPreviewHeight;

		#endregion

		#region Methods

		/// <summary> Takes the native dab image as the new preview. </summary>
		public unsafe void RenderBrushDabPreview( Cyrofen.Painter.Utility.ImageBuffer* inpImageData )
		{
			// Only the preview's size is kept here; the two notifications make bindings read the
			// new width and height again.
			mPreviewWidth = (int)Module1.GetImageBufferWidth( inpImageData );
			mPreviewHeight = (int)Module1.GetImageBufferHeight( inpImageData );
			OnPropertyChanged( "PreviewWidth" );
			OnPropertyChanged( "PreviewHeight" );
		}

		/// <summary> The position of the preview, as the native object places it: its framework object's X and Y, beside the width and height that Module1 reads at -3068 and -3052. </summary>
		public unsafe Point getGlobalOrigin()
		{
			// The two NativeLong fields read here are 16 bytes apart, the same spacing as X and Y
			// on the other bridges.
			return new Point( Module1.NativeLong_GetValue( (Cyrofen.Painter.Utility.NativeLong*)((nint)mpUnmanagedObject - 3272) ),
				Module1.NativeLong_GetValue( (Cyrofen.Painter.Utility.NativeLong*)((nint)mpUnmanagedObject - 3256) ) );
		}

		#endregion
	}
}
