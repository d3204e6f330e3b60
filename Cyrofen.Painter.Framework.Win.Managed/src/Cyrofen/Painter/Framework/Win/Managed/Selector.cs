/*
 * Wraps a native selector. It passes a packed integer color to the managed control as four bytes,
 * and a raw memory block as an image.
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
    public class Selector : SelectorControlBase, ISelectorBridge
    {
        public unsafe Selector(Cyrofen.Painter.Framework.Win.Unmanaged.Selector* pUnmanagedObject) : base(pUnmanagedObject) 
        {
        }
        #region Methods
        public void SetColor(int color)
        {
            // Each shift and byte cast takes one 8-bit slice, highest first: 0x11223344 gives
            // 0x11, 0x22, 0x33, 0x44. Negative values work too, since the cast keeps only the low
            // bits after the shift.
            mrefManagedObject.SetColor((byte)(color >> 24), (byte)(color >> 16), (byte)(color >> 8), (byte)color);
        }
        public unsafe void SetImage(byte* mem, int size)
        {
            // A null pointer is ignored silently, and size is passed through unchecked.
            if (mem != null)
            {
                IntPtr memory = new IntPtr((void*)mem);
                mrefManagedObject.SetImage(memory, size);
            }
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
