namespace Cyrofen.Painter.Framework.Win.Managed
{
	public partial class ManagedFrameworkObject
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

	public partial class ContainerHost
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

	public partial class ColorWheelHost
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

	public partial class ComboBoxHost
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

	public partial class CustomPaletteButtonHost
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

	public partial class DividerHost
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

	public partial class CheckBoxBridge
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

	public partial class CustomPaletteButtonAdapter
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

	public partial class DividerAdapter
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

	public partial class FlyoutBridgeBase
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

		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}

	public partial class DropDownSliderBridgeBase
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

	public partial class ColorIndicatorBase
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
		public virtual void create()
		{
			BridgeVisualTree.Attach( mrefManagedObject, this );
		}

		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}
	}
}
