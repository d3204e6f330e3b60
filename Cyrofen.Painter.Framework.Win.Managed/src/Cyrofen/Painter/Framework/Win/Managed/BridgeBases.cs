/*
 * Gives each listed bridge class its visual-tree teardown, and some of them a create that joins
 * their control to the bridge. CleanupVisualTree goes through BridgeVisualTree.Detach, which
 * unhooks mrefManagedObject from its parent and clears its DataContext. The create methods go
 * through BridgeVisualTree.Attach, which sets that DataContext to the bridge so that the control's
 * bindings read the bridge's properties.
 */
namespace Cyrofen.Painter.Framework.Win.Managed
{
	public partial class ManagedFrameworkObject
	{
		/// <summary>
		/// Detach returns at once when mrefManagedObject is null, so calling this again after the
		/// reference is cleared does nothing.
		/// </summary>
		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class ContainerHost
	{
		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class ColorWheelHost
	{
		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class ComboBoxHost
	{
		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class CustomPaletteButtonHost
	{
		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class DividerHost
	{
		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class CheckBoxBridge
	{
		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class CustomPaletteButtonAdapter
	{
		/// <summary>
		/// Attach does nothing if the control is not a FrameworkElement; it must run before
		/// bindings on the control can resolve against this bridge.
		/// </summary>
		public virtual void create()
		{
			BridgeVisualTree.Attach( mrefManagedObject, this );
		}

		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class DividerAdapter
	{
		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class FlyoutBridgeBase
	{
		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class GroupBoxBridgeBase
	{
		public virtual void create()
		{
			BridgeVisualTree.Attach( mrefManagedObject, this );
		}

		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class PaletteBridgeBase
	{
		public virtual void create()
		{
			BridgeVisualTree.Attach( mrefManagedObject, this );
		}

		/// <summary>
		/// Removes the palette's control from whichever kind of parent holds it: a panel, a content
		/// host, a decorator, or an items control without an ItemsSource.
		/// </summary>
		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class DropDownSliderBridgeBase
	{
		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class ColorIndicatorBase
	{
		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class ColorMixerBase
	{
		public virtual void create()
		{
			BridgeVisualTree.Attach( mrefManagedObject, this );
		}

		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class ColorSwatchStripBase
	{
		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}
}
