/*
 * Wraps a native panel as a control that acts as its own child-control host, and initializes its
 * managed control once creation has run.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;

using Cyrofen.Painter.Framework.Win.Assembly;

namespace Cyrofen.Painter.Framework.Win.Managed
{
    public class Panel : PanelControlBase, IChildControlHost, IPanelBridge
    {
        public unsafe Panel(Cyrofen.Painter.Framework.Win.Unmanaged.Panel* pUnmanagedObject) : base(pUnmanagedObject) { }

        #region Properties
        public override IChildControlHost ChildControlHost
        {
            // The panel returns itself as the host, matching the IChildControlHost interface it
            // implements.
            get { return this; }
        }
        #endregion

        #region Methods
        public override void create()
        {
            base.create();
            // This runs only after base.create has finished, so initialization sees whatever state
            // the base creation set up.
            mrefManagedObject.initializeControl();
        }
        #endregion

        #region Implementation
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool isExplicit)
        {
            // Release any neccesary managed resources here!
            if (isExplicit)
            {
                // The panel has no resources of its own to free; the finally still hands the
                // explicit release to the base.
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
