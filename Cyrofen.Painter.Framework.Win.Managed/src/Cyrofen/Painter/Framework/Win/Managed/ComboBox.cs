/*
 * Pairs a native combo box pointer with a WPF combo box element that the host builds and owns,
 * using the same host pattern of name-only change notifications and forwarded geometry. ComboBox
 * passes fill and selection calls to the element, converting between the native short index and
 * the element's int index, and reports selection changes back to native code through Module1.
 * getItems reads the item texts straight out of native memory reached through the pointer. After
 * Dispose(true), calls that need the element or pointer fail.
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
    public partial class ComboBoxHost : Cyrofen.Painter.Framework.Win.Assembly.IFrameworkObjectBridge, INotifyPropertyChanged, IManagedObject, IDisposable
    {
        private PropertyChangedEventHandler propertyChangedHandler;
        protected unsafe global::Cyrofen.Painter.Framework.Win.Unmanaged.ComboBox* mpUnmanagedObject;
        /// <summary>
        /// Built in the constructor; both the implicit operator and getManagedObject return it, and
        /// it is null after Cleanup.
        /// </summary>
        protected Cyrofen.Painter.Framework.Win.Assembly.ComboBox mrefManagedObject;
        public unsafe ComboBoxHost(global::Cyrofen.Painter.Framework.Win.Unmanaged.ComboBox* pUnmanagedFrameworkObject)
        {
            mpUnmanagedObject = pUnmanagedFrameworkObject;
            mrefManagedObject = new Cyrofen.Painter.Framework.Win.Assembly.ComboBox(this);
        }
        private unsafe void Cleanup()
        {
            // Runs before the references are cleared, while the element is still reachable.
            CleanupVisualTree();
            mpUnmanagedObject = null;
            IDisposable disposable = mrefManagedObject as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            mrefManagedObject = null;
        }
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedHandler, value); }
        }
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copied once so the null check and the call see the same handler list, even if
            // another thread removes a handler meanwhile.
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
        /// Stored only; nothing here moves the element when they change.
        /// </summary>
        public virtual long X { get; set; }
        public virtual long Y { get; set; }
        public virtual long FrameworkWidth { get; set; }
        public virtual long FrameworkHeight { get; set; }
        public virtual String Caption
        {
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
        /// <summary>
        /// Lets the host be used wherever the WPF element is expected; a null host throws
        /// NullReferenceException.
        /// </summary>
        public static implicit operator global::Cyrofen.Painter.Framework.Win.Assembly.ComboBox(ComboBoxHost host)
        {
            return host.mrefManagedObject;
        }
        [SpecialName]
        public unsafe global::Cyrofen.Painter.Framework.Win.Unmanaged.ComboBox* op_Implicit()
        {
            return mpUnmanagedObject;
        }
        public Cyrofen.Painter.Framework.Win.Assembly.ComboBox getManagedObject()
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
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    public class ComboBox : ComboBoxHost, Cyrofen.Painter.Framework.Win.Assembly.IComboBoxBridge
    {
        public unsafe ComboBox(global::Cyrofen.Painter.Framework.Win.Unmanaged.ComboBox* pUnmanagedObject) : base(pUnmanagedObject)
        {
        }
        public void fillCombo()
        {
            mrefManagedObject.fillCombo();
        }
        public void setSelectedItem(short inSelection)
        {
            // Widening from short to int is lossless, so any index the native side passes arrives
            // unchanged.
            mrefManagedObject.setSelectedItem((int)inSelection);
        }
        public short getSelectedItem()
        {
            // The int index is narrowed to short; values above 32767 do not survive, for example
            // 40000 becomes -25536 in an unchecked context.
            return (short)mrefManagedObject.getSelectedItem();
        }
        public unsafe string[] getItems()
        {
            // The first two pointer-sized slots of the returned block are read as the start and
            // end of a contiguous run of StringBuffer records.
            std.ListBoxItems* items = Module1.GetComboBoxItemsA((Cyrofen.Painter.Framework.ComboBox*)mpUnmanagedObject);
            std.StringBuffer* first = ((std.StringBuffer**)items)[0];
            std.StringBuffer* last = ((std.StringBuffer**)items)[1];
            // Pointer subtraction counts whole StringBuffer records, so if end lies three records
            // past start, three strings come back; equal pointers give an empty array.
            string[] texts = new string[last - first];
            for (int i = 0; i < texts.Length; i++)
            {
                // Each record is then read through a byte pointer at fixed offsets from its start.
                byte* item = (byte*)(first + i);
                // If the uint at offset 20 is 8 or more, the record begins with a pointer to the
                // characters; otherwise the characters sit inside the record itself.
                char* text = (*(uint*)(item + 20) >= 8u) ? *(char**)item : (char*)item;
                // The length is the int at offset 16, counted in chars, and that many characters
                // are copied into a new managed string.
                texts[i] = new string(text, 0, *(int*)(item + 16));
            }
            return texts;
        }
        public virtual unsafe void notifySelectionChanged(int inIndex)
        {
            // The int index is narrowed to short before it reaches native code, matching the short
            // type used by setSelectedItem and getSelectedItem.
            Module1.ComboBox_NotifySelectionChanged((Cyrofen.Painter.Framework.ComboBox*)mpUnmanagedObject, (short)inIndex);
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both branches forward the flag unchanged; only the true path leads the base to
                // Cleanup.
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
