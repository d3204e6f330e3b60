/*
 * Passes the native swatch strip pointer to ColorSwatchStripBase and adds nothing else.
 */
namespace Cyrofen.Painter.Framework.Win.Managed
{
	public class ColorSwatchStrip : ColorSwatchStripBase
	{
		public unsafe ColorSwatchStrip( Cyrofen.Painter.Framework.Win.Unmanaged.ColorSwatchStrip* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}
	}
}
