/*
 * Wraps a native radio button around a WPF toggle button. The constructor hooks the toggle's
 * Checked event and releases the base object if that setup fails. The check state is read and
 * written directly on the toggle, and booleans cross the native boundary as single bytes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Cyrofen.Painter.Framework;
using Cyrofen.Painter.Framework.Win.Assembly;

namespace Cyrofen.Painter.Framework.Win.Managed
{
    public partial class RadioButton : RadioButtonBase
    {
        public unsafe RadioButton(Cyrofen.Painter.Framework.Win.Unmanaged.RadioButton* pUnmanagedObject) : base(pUnmanagedObject) 
        {
            // This is set to true only once the cast and the subscription succeed; if either
            // throws, the finally sees false and releases the base object before the exception
            // propagates.
            bool releaseOnFailure = false;
            try
            {
                System.Windows.Controls.Primitives.ToggleButton button = (System.Windows.Controls.Primitives.ToggleButton)mrefManagedObject;
                button.Checked += new RoutedEventHandler(RadioButton_Checked);
                releaseOnFailure = true;
            }
            finally
            {
                if (!releaseOnFailure)
                    base.Dispose(true);
            }
        }
        #region Methods
        [return: MarshalAs(UnmanagedType.U1)]
        public bool isChecked() 
        {
            System.Windows.Controls.Primitives.ToggleButton button = (System.Windows.Controls.Primitives.ToggleButton)mrefManagedObject;
            // IsChecked is nullable, so an indeterminate (null) state reads as false.
            return button.IsChecked.GetValueOrDefault();
        }
        public void setChecked([MarshalAs(UnmanagedType.U1)]bool @checked)
        {
            System.Windows.Controls.Primitives.ToggleButton button = (System.Windows.Controls.Primitives.ToggleButton)mrefManagedObject;
            // Setting true on an unchecked toggle raises Checked, so the handler hooked in the
            // constructor also runs for programmatic changes.
            button.IsChecked = @checked;
        }
        #endregion
        #region Implementation
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool isExplicit)
        {
            // Release any neccesary managed resources here!
            if (isExplicit)
            {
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
