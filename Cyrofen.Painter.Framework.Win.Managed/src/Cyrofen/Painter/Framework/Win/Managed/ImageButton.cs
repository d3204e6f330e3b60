/*
 * Wraps a native image-button object in a managed bridge that a WPF control talks to in both
 * directions. The constructor stores the raw native pointer and creates the Assembly.ImageButton
 * view, handing itself over as the bridge. Calls such as invalidate, setImageBuffer, the hold
 * timer and moveAndSize go from this wrapper to the view. The view queries back for handled flags,
 * position and size, which are read straight from the native object's memory. Disposal clears the
 * native pointer and disposes and drops the view, so every pointer-reading member depends on being
 * called before then.
 */
using Cyrofen.Painter.Framework;
using Cyrofen.Painter.Framework.Win.Assembly;
using Cyrofen.Painter.Framework.Win.Unmanaged;
using Cyrofen.Painter.Utility;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Controls;

namespace Cyrofen.Painter.Framework.Win.Managed
{
    public class ImageButton : ManagedFrameworkObject, Cyrofen.Painter.Framework.Win.Assembly.IImageButtonBridge
    {
        /// <summary>
        /// All setup happens in the base constructor, which keeps the pointer and builds the view.
        /// </summary>
        public unsafe ImageButton(Cyrofen.Painter.Framework.Win.Unmanaged.ImageButton* pUnmanagedObject) : base(pUnmanagedObject)
        {
        }

        public void invalidate()
        {
            mrefManagedObject.invalidate();
        }

        public void setImageBuffer(nint ptr, int x, int y, int width, int height)
        {
            // The buffer pointer and rectangle pass through unchanged, and this wrapper does no
            // bounds checking.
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

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsLeftButtonDownHandled()
        {
            // Reads one byte at a fixed offset inside the native object, and any nonzero value
            // counts as true; the three flag readers use consecutive bytes 3376 to 3378.
            return *(byte*)((nint)mpUnmanagedObject + 3376) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsLeftButtonHoldHandled()
        {
            return *(byte*)((nint)mpUnmanagedObject + 3377) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsRightButtonDownHandled()
        {
            return *(byte*)((nint)mpUnmanagedObject + 3378) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsClickHandled()
        {
            // Unlike the flag readers, this asks a native helper, after casting the pointer to the
            // framework-level ImageButton type.
            return Module1.ImageButton_IsClickHandled((Cyrofen.Painter.Framework.ImageButton*)mpUnmanagedObject);
        }

        /// <summary>
        /// Sets the WPF ContextMenu on the view itself; passing null removes any existing menu.
        /// </summary>
        public virtual void setContextMenu(ContextMenu inpContextMenu)
        {
            ((System.Windows.FrameworkElement)mrefManagedObject).ContextMenu = inpContextMenu;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches pass the flag through to the base, and the base runs Cleanup only when
            // it is true.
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

    public partial class ManagedFrameworkObject : Cyrofen.Painter.Framework.Win.Assembly.IFrameworkObjectBridge, IDisposable, System.ComponentModel.INotifyPropertyChanged, IManagedObject
    {
        /// <summary>
        /// Backing multicast delegate for PropertyChanged, combined and removed under the instance
        /// lock.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        /// <summary>
        /// Set by the constructor and cleared to null by Cleanup.
        /// </summary>
        protected unsafe Cyrofen.Painter.Framework.Win.Unmanaged.ImageButton* mpUnmanagedObject;

        protected Cyrofen.Painter.Framework.Win.Assembly.ImageButton mrefManagedObject;

        public unsafe ManagedFrameworkObject(Cyrofen.Painter.Framework.Win.Unmanaged.ImageButton* pUnmanagedFrameworkObject)
        {
            mpUnmanagedObject = pUnmanagedFrameworkObject;
            // Passes this as the bridge so the view can call back for native state.
            mrefManagedObject = new Cyrofen.Painter.Framework.Win.Assembly.ImageButton((Cyrofen.Painter.Framework.Win.Assembly.IFrameworkObjectBridge)this);
        }

        private unsafe void Cleanup()
        {
            // The visual tree is torn down first, while the pointer and view are still set.
            CleanupVisualTree();
            mpUnmanagedObject = null;
            // The view is disposed only if it implements IDisposable.
            IDisposable val = (object)mrefManagedObject as IDisposable;
            if (val != null)
            {
                val.Dispose();
            }
            mrefManagedObject = null;
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks the instance, so concurrent add and remove calls cannot lose a
            // handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                propertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(propertyChangedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                propertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(propertyChangedHandler, value);
            }
        }

        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Copying to a local means a handler removed between the null check and the call
            // cannot cause a null invoke.
            System.ComponentModel.PropertyChangedEventHandler eventHandler = propertyChangedHandler;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public virtual IChildControlHost ChildControlHost { get; }

        public virtual System.Windows.UIElement View => mrefManagedObject;

        /// <summary>
        /// Each coordinate is a NativeLong at a fixed byte offset: X at 56, Y at 72, width at 88
        /// and height at 104, each 16 bytes after the previous one.
        /// </summary>
        public virtual unsafe long X => Module1.NativeLong_GetValue((NativeLong*)((nint)mpUnmanagedObject + 56));

        public virtual unsafe long Y => Module1.NativeLong_GetValue((NativeLong*)((nint)mpUnmanagedObject + 72));

        public virtual unsafe long FrameworkWidth => Module1.NativeLong_GetValue((NativeLong*)((nint)mpUnmanagedObject + 88));

        public virtual unsafe long FrameworkHeight => Module1.NativeLong_GetValue((NativeLong*)((nint)mpUnmanagedObject + 104));

        public virtual string Caption
        {
            set
            {
                // The incoming value is not kept here; the setter only raises a notification named
                // after the property, and every setter below does the same.
                OnPropertyChanged("Caption");
            }
        }

        public virtual string Tooltip
        {
            set
            {
                OnPropertyChanged("Tooltip");
            }
        }

        public virtual bool Enabled
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                OnPropertyChanged("Enabled");
            }
        }

        public virtual bool Visible
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                OnPropertyChanged("Visible");
            }
        }

        public virtual System.Windows.TextAlignment TextAlignment
        {
            set
            {
                OnPropertyChanged("TextAlignment");
            }
        }

        public virtual System.Windows.TextTrimming TextTrimming
        {
            set
            {
                OnPropertyChanged("TextTrimming");
            }
        }

        public virtual System.Windows.TextWrapping TextWrapping
        {
            set
            {
                OnPropertyChanged("TextWrapping");
            }
        }

        public virtual float FontSize
        {
            set
            {
                OnPropertyChanged("FontSize");
            }
        }

        public virtual System.Windows.UIElement getElement()
        {
            return mrefManagedObject;
        }

        public virtual void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            mrefManagedObject.moveAndSize(inX, inY, inWidth, inHeight);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The sender is always this wrapper, not the view.
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public static unsafe implicit operator Cyrofen.Painter.Framework.Win.Unmanaged.ImageButton*(ManagedFrameworkObject value)
        {
            // Hands out the raw native pointer, which is null after Dispose; a null wrapper throws
            // NullReferenceException.
            return value.mpUnmanagedObject;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Cleanup runs only on an explicit Dispose; the finalizer path, called with false,
                // does nothing at this level.
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so finalization is suppressed.
            GC.SuppressFinalize(this);
        }

        public static implicit operator Cyrofen.Painter.Framework.Win.Assembly.ImageButton(ManagedFrameworkObject value)
        {
            // Returns the view, which is null once the wrapper has been disposed.
            return value.mrefManagedObject;
        }
    }
}
