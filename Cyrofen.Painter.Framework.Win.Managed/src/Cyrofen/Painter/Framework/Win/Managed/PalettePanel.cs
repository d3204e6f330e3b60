/*
 * Bridges a native palette object to the managed palette control in mrefManagedObject, and also
 * acts as that palette's child-control host. create finishes base creation before asking the
 * managed control to initialize, and showUI and hideUI switch its WPF visibility. Screen position
 * and padding are read from the managed control on each access, while the six layout flags are
 * getter-only.
 */
namespace Cyrofen.Painter.Framework.Win.Managed
{
    public class PalettePanel : PaletteBridgeBase, IChildControlHost, ICommonPalette
	{
		public unsafe PalettePanel(Unmanaged.Palette* pUnmanagedObject)
			: base(pUnmanagedObject)
		{
		}


        public override void create()
        {
            base.create();
            // Initialization comes after base.create, so the managed control is set up only once
            // base creation has finished.
            mrefManagedObject.initializeControl();
        }


        public virtual void postCreate()
        {
        }


        public virtual void showUI()
        {
            ((global::System.Windows.UIElement)mrefManagedObject).Visibility = global::System.Windows.Visibility.Visible;
        }


        /// <summary>
        /// Hidden keeps the panel's layout space reserved, unlike Collapsed, so surrounding
        /// elements do not shift when the panel is hidden.
        /// </summary>
        public virtual void hideUI()
        {
            ((global::System.Windows.UIElement)mrefManagedObject).Visibility = global::System.Windows.Visibility.Hidden;
        }


        public override IChildControlHost ChildControlHost
        {
            get
            {
                // The panel hosts its own child controls, so this returns the same instance rather
                // than a separate host.
                return this;
            }
        }


        public virtual global::System.Windows.Point GlobalPosition
        {
            get
            {
                // The control's own origin, its top-left corner, is mapped to screen coordinates;
                // PointToScreen throws InvalidOperationException when the visual is not connected
                // to a presentation source.
                global::System.Windows.Point point = new global::System.Windows.Point(0.0, 0.0);
                return ((global::System.Windows.Media.Visual)mrefManagedObject).PointToScreen(point);
            }
        }


        public virtual global::System.ValueType Padding
        {
            get
            {
                // Returning through ValueType boxes the padding, so callers must unbox or cast it
                // back to its concrete type.
                return mrefManagedObject.InternalPadding;
            }
        }


        public virtual bool IsHorizontalOrientation
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }


        public virtual bool HasCloseButton
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }


        public virtual bool IsMoveable
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }


        public virtual bool IsResizeable
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }


        public virtual bool HasWindowChrome
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }


        public virtual bool SupportsSnapping
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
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
