using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	/// <summary>
	/// Joins a bridge's WPF control to the bridge and takes it out of the visual tree again.
	/// </summary>
	internal static class BridgeVisualTree
	{
		/// <summary> Binds the control to its bridge, so that its bindings read the bridge's properties. </summary>
		internal static void Attach( UIElement inElement, object inBridge )
		{
			// A control that is not a FrameworkElement has no DataContext, so it stays unbound.
			FrameworkElement element = inElement as FrameworkElement;
			if( element != null )
			{
				element.DataContext = inBridge;
			}
		}

		/// <summary> Removes the control from its parent and unbinds it from its bridge. </summary>
		internal static void Detach( UIElement inElement )
		{
			if( inElement == null )
			{
				return;
			}

			FrameworkElement element = inElement as FrameworkElement;
			// The logical parent is tried first; the visual parent covers elements that only a
			// template has placed.
			DependencyObject parent = ( element != null ? element.Parent : null ) ?? VisualTreeHelper.GetParent( inElement );

			System.Windows.Controls.Panel panel = parent as System.Windows.Controls.Panel;
			ContentControl contentControl = parent as ContentControl;
			ContentPresenter contentPresenter = parent as ContentPresenter;
			Decorator decorator = parent as Decorator;
			ItemsControl itemsControl = parent as ItemsControl;

			// Only one kind of parent applies. A content, presenter or decorator parent is cleared
			// only if it holds this element.
			if( panel != null )
			{
				panel.Children.Remove( inElement );
			}
			else if( contentControl != null && contentControl.Content == inElement )
			{
				contentControl.Content = null;
			}
			else if( contentPresenter != null && contentPresenter.Content == inElement )
			{
				contentPresenter.Content = null;
			}
			else if( decorator != null && decorator.Child == inElement )
			{
				decorator.Child = null;
			}
			else if( itemsControl != null && itemsControl.ItemsSource == null )
			{
				itemsControl.Items.Remove( inElement );
			}

			// The DataContext is cleared even when no parent was found, so the element stops
			// reading the bridge in every case.
			if( element != null )
			{
				element.DataContext = null;
			}
		}
	}
}
