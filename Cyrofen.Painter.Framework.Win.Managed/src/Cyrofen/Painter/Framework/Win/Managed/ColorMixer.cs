/*
 * Forwards left-button drags on the mixer's control to native hit tests, passing the pointer
 * position in whole element pixels and taking each event's Handled from the result.
 */
using System.Windows;
using System.Windows.Input;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	public partial class ColorMixer
	{
		#region Mouse Handling

		private unsafe void ColorMixer_MouseDown( object sender, MouseButtonEventArgs e )
		{
			if( e.ChangedButton != MouseButton.Left )
			{
				return;
			}
			UIElement element = mrefManagedObject;
			Point position = e.GetPosition( element );
			m_isDragging = true;
			// Capture keeps move and release events coming while the pointer is outside the
			// control.
			element.CaptureMouse();
			// The (int) cast drops fractions, so 12.7 becomes 12.
			e.Handled = Module1.HitTestColorMixerPrimary( mpUnmanagedObject, (int)position.X, (int)position.Y, 0 );
		}

		private unsafe void ColorMixer_MouseUp( object sender, MouseButtonEventArgs e )
		{
			// A release without a press begun here is ignored, as are other buttons.
			if( e.ChangedButton != MouseButton.Left || !m_isDragging )
			{
				return;
			}
			UIElement element = mrefManagedObject;
			Point position = e.GetPosition( element );
			m_isDragging = false;
			element.ReleaseMouseCapture();
			e.Handled = Module1.HitTestColorMixerSecondary( mpUnmanagedObject, (int)position.X, (int)position.Y, 0 );
		}

		private unsafe void ColorMixer_MouseMove( object sender, MouseEventArgs e )
		{
			if( !m_isDragging )
			{
				return;
			}
			Point position = e.GetPosition( mrefManagedObject );
			e.Handled = Module1.HitTestColorMixerTertiary( mpUnmanagedObject, (int)position.X, (int)position.Y, 0 );
		}

		#endregion
	}
}
