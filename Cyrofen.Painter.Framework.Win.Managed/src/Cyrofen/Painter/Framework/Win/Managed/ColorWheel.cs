/*
 * Wraps a native color wheel pointer in a managed host that builds its WPF element at construction
 * and hands it out as View and getElement. The text and state setters keep no value; each only
 * raises PropertyChanged with its own name, while moveAndSize forwards geometry to the element.
 * ColorWheel adds invalidate to request a redraw. Dispose(true) runs Cleanup, which clears both
 * the element reference and the pointer, so later calls that need the element fail.
 */
using Cyrofen.Painter.Framework.Win.Unmanaged;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Runtime.CompilerServices;           // For MethodImpl
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Cyrofen.Painter.Framework.Win.Managed
{
    public partial class ColorWheelHost : Cyrofen.Painter.Framework.Win.Assembly.IFrameworkObjectBridge, INotifyPropertyChanged, IManagedObject, IDisposable
    {
        private PropertyChangedEventHandler propertyChangedHandler;
        protected unsafe global::Cyrofen.Painter.Framework.Win.Unmanaged.ColorWheel* mpUnmanagedObject;
        /// <summary>
        /// Created by the constructor with this host as argument; it is the target of moveAndSize
        /// and invalidate, and it is null after Cleanup.
        /// </summary>
        protected Cyrofen.Painter.Framework.Win.Assembly.ColorWheel mrefManagedObject;
        public unsafe ColorWheelHost(global::Cyrofen.Painter.Framework.Win.Unmanaged.ColorWheel* pUnmanagedFrameworkObject)
        {
            // The pointer is set before the element is built, so it is already in place while the
            // element's constructor runs with this host.
            mpUnmanagedObject = pUnmanagedFrameworkObject;
            mrefManagedObject = new Cyrofen.Painter.Framework.Win.Assembly.ColorWheel(this);
        }
        private unsafe void Cleanup()
        {
            CleanupVisualTree();
            mpUnmanagedObject = null;
            // The as-cast gives null if the element is not IDisposable, and also on a repeat
            // Dispose after the reference was cleared, so both cases skip this step.
            IDisposable disposable = mrefManagedObject as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            mrefManagedObject = null;
        }
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a handler while the combined list is rebuilt.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedHandler, value); }
        }
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // The local copy keeps a handler removed on another thread between the null check and
            // the call from turning into a null invocation.
            PropertyChangedEventHandler @delegate = propertyChangedHandler;
            if (@delegate != null)
                @delegate(value0, value1);
        }
        public virtual IChildControlHost ChildControlHost { get; }
        public virtual System.Windows.UIElement View
        {
            get { return mrefManagedObject; }
        }
        /// <summary>
        /// Plain stored values; setting them neither raises PropertyChanged nor moves the element.
        /// </summary>
        public virtual long X { get; set; }
        public virtual long Y { get; set; }
        public virtual long FrameworkWidth { get; set; }
        public virtual long FrameworkHeight { get; set; }
        public virtual String Caption
        {
            // Keeps no value; it only raises PropertyChanged with the property name, as do the
            // setters below.
            set { OnPropertyChanged("Caption"); }
        }
        public virtual String Tooltip
        {
            set { OnPropertyChanged("Tooltip"); }
        }
        public virtual bool Enabled
        {
            [param: MarshalAs(UnmanagedType.U1)] set { OnPropertyChanged("Enabled"); }
        }
        public virtual bool Visible
        {
            [param: MarshalAs(UnmanagedType.U1)] set { OnPropertyChanged("Visible"); }
        }
        public virtual System.Windows.TextAlignment TextAlignment
        {
            set { OnPropertyChanged("TextAlignment"); }
        }
        public virtual System.Windows.TextTrimming TextTrimming
        {
            set { OnPropertyChanged("TextTrimming"); }
        }
        public virtual System.Windows.TextWrapping TextWrapping
        {
            set { OnPropertyChanged("TextWrapping"); }
        }
        public virtual float FontSize
        {
            set { OnPropertyChanged("FontSize"); }
        }
        public virtual System.Windows.UIElement getElement()
        {
            return mrefManagedObject;
        }
        public virtual void moveAndSize(long inX, long inY, long inWidth, long inHeight)
        {
            mrefManagedObject.moveAndSize(inX, inY, inWidth, inHeight);
        }
        protected virtual void OnPropertyChanged(String propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        [SpecialName]
        public unsafe global::Cyrofen.Painter.Framework.Win.Unmanaged.ColorWheel* op_Implicit()
        {
            return mpUnmanagedObject;
        }
        public Cyrofen.Painter.Framework.Win.Assembly.ColorWheel getManagedObject()
        {
            return mrefManagedObject;
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
        }
        public void Dispose()
        {
            // Only the true path reaches Cleanup; SuppressFinalize then tells the runtime not to
            // run a finalizer for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    public class ColorWheel : ColorWheelHost, Cyrofen.Painter.Framework.Win.Assembly.IColorWheelBridge
    {
        public unsafe ColorWheel(global::Cyrofen.Painter.Framework.Win.Unmanaged.ColorWheel* pUnmanagedObject) : base(pUnmanagedObject)
        {
        }
        public void invalidate()
        {
            // Asks WPF to re-render the element; throws NullReferenceException once Dispose has
            // cleared the reference.
            mrefManagedObject.InvalidateVisual();
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Both branches pass the flag through unchanged, so only Dispose(true) reaches Cleanup
            // in the base.
            if (disposing)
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
    }
}
