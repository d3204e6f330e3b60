/*
 * Wraps a native button whose only operation of its own is reporting its global position, taken
 * from the managed control; disposal goes straight to the base.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Cyrofen.Painter.Framework;
using Cyrofen.Painter.Framework.Win.Assembly;

namespace Cyrofen.Painter.Framework.Win.Managed
{
    public class SimpleButton : SimpleButtonBase, ISimpleButtonBridge
    {
        public unsafe SimpleButton(Cyrofen.Painter.Framework.Win.Unmanaged.SimpleButton* pUnmanagedObject) : base(pUnmanagedObject) { }

        #region Methods
        public Point getGlobalPosition()
        {
            // The position comes straight from the managed control, with no conversion here.
            return mrefManagedObject.getGlobalPosition();
        }
        #endregion

        #region Implementation
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool isExplicit)
        {
            // Release any neccesary managed resources here!
            if (isExplicit)
            {
                // The button has no resources of its own; the finally hands the explicit release
                // to the base, and the non-explicit path also goes directly to the base.
                try
                {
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
        #endregion
    }
}
