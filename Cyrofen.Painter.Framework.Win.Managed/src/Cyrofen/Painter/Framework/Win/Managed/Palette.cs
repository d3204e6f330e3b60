/*
 * Wraps a native palette object behind a WPF window. It forwards modifier-change notifications to
 * the native side through the stored pointer, and it derives its allowed docking edges from the
 * current orientation. It closes the window either on request or when it is explicitly disposed.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;
using Cyrofen.Painter.Framework.Win.Assembly;

namespace Cyrofen.Painter.Framework.Win.Managed
{
    public class Palette : PaletteControl, IPaletteBridge
    {
        public unsafe Palette(Cyrofen.Painter.Framework.Win.Unmanaged.Palette* pUnmanagedObject) : base(pUnmanagedObject) { }

        public virtual void notifyModifierChanged()
        {
            unsafe
            {
                // The stored pointer is cast to the framework palette type so that the static
                // native notifier can be called with it.
                Cyrofen.Painter.Framework.Win.Unmanaged.Palette.notifyModifierChanged((Cyrofen.Painter.Framework.Palette*)mpUnmanagedObject);
            }
        }
        #region Properties
        public virtual DockingArea LogicalDockingPositions
        {
            get
            {
                // The flags are combined: a horizontal palette may dock at the top or bottom, and
                // a vertical one at the left or right.
                return IsHorizontalOrientation ? DockingArea.eTop | DockingArea.eBottom : DockingArea.eLeft | DockingArea.eRight;
            }
        }
        #endregion

        #region Methods
        public void Close()
        {
            ((Window)mrefManagedObject).Close();
        }
        #endregion

        #region Implementation
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool isExplicit)
        {
            // Release any neccesary managed resources here!
            if (isExplicit)
            {
                // The finally block makes the base release run even if closing the window throws;
                // the non-explicit path does not touch the window at all.
                try
                {
                    InternalDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        
        private void InternalDispose()
        {
            ((Window)(mrefManagedObject)).Close();
        }
        #endregion
    }
}
