namespace Cyrofen.Painter.Framework.Win.Managed
{
    public class ImageButton : ManagedFrameworkObject, global::Cyrofen.Painter.Framework.Win.Assembly.IImageButtonBridge
    {
        public unsafe ImageButton(Unmanaged.ImageButton* pUnmanagedObject)
            : base(pUnmanagedObject)
        {
        }


        public void invalidate()
        {
            mrefManagedObject.invalidate();
        }


        public void setImageBuffer(global::System.IntPtr ptr, int x, int y, int width, int height)
        {
            mrefManagedObject.setImageBuffer(ptr, x, y, width, height);
        }


        public virtual void startHoldTimer(int holdTime)
        {
            mrefManagedObject.startHoldTimer(holdTime);
        }


        public virtual void stopHoldTimer()
        {
            mrefManagedObject.stopHoldTimer();
        }


        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual unsafe bool IsClickHandled()
        {
            return Module1.jof((global::Cyrofen.Painter.Framework.ImageButton*)mpUnmanagedObject);
        }


        public virtual void setContextMenu(global::System.Windows.Controls.ContextMenu inpContextMenu)
        {
            ((global::System.Windows.FrameworkElement)mrefManagedObject).ContextMenu = inpContextMenu;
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
