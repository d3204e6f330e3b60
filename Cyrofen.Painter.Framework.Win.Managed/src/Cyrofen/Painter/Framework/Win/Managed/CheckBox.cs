/*
 * Connects a native check box to a WPF ToggleButton in both directions. setCheck pushes a native
 * check state into the control's IsChecked, and checkChanged forwards a managed state change back
 * to the native object through Module1.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Cyrofen.Painter.Framework.Win.Managed {
    public class CheckBox : CheckBoxBridge, Assembly.ICheckBoxBridge {
        public unsafe CheckBox(Cyrofen.Painter.Framework.Win.Unmanaged.CheckBox* pUnmanagedObject) :
        base(pUnmanagedObject) {
        }

        public void setCheck([MarshalAs(UnmanagedType.U1)] bool inValue)
        {
            // IsChecked is a nullable bool, so the value is wrapped; it is never null on this
            // path, so the indeterminate state is not set from here.
            var nullable = new bool?(inValue);
            ((System.Windows.Controls.Primitives.ToggleButton)mrefManagedObject).IsChecked = 
            nullable;
        }
        
        public virtual unsafe void checkChanged([MarshalAs(UnmanagedType.U1)] bool inValue)
        {
            // The pointer is reinterpreted as the framework-level CheckBox type that Module1
            // expects.
            Module1.FrameworkApi_CheckChanged(
            ((Cyrofen.Painter.Framework.CheckBox*)mpUnmanagedObject), inValue);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Both branches pass the flag straight to the base, so this override adds no cleanup
            // of its own.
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
