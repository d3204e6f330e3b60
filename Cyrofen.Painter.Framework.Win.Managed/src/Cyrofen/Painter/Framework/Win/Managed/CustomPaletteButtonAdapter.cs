/*
 * Pairs a native palette button pointer with a WPF control that the constructor creates, handing
 * the control a back reference to this adapter. Geometry getters read native values at fixed byte
 * offsets, and the text and state setters only raise PropertyChanged. Layout calls go to the
 * control. Dispose(true) clears the visual tree, drops the native pointer and disposes the
 * control. After that, View, getElement and moveAndSize see null.
 */
using System;
using System.Windows;
using Cyrofen.Painter.Framework.Win.Unmanaged;
using Cyrofen.Painter.Utility;
using Cyrofen.Painter.Framework.Win.Assembly.CustomControls;
using Cyrofen.Painter.Framework.Win.Assembly;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using Cyrofen.Painter.Framework.Win.Managed;
using System.ComponentModel;

namespace Cyrofen.Painter.Framework.Win.Managed {
	public partial class CustomPaletteButtonAdapter : IFrameworkObjectBridge, INotifyPropertyChanged, IManagedObject, IDisposable
    {
        public unsafe CustomPaletteButtonAdapter(Cyrofen.Painter.Framework.Win.Unmanaged.CustomPaletteButton* pUnmanagedFrameworkObject)
		{
			mpUnmanagedObject = pUnmanagedFrameworkObject;
			// The control receives this adapter, so each side refers to the other until Cleanup
			// clears this side.
			mrefManagedObject = new Cyrofen.Painter.Framework.Win.Assembly.CustomControls.CustomPaletteButton(this);
		}
		public virtual IChildControlHost ChildControlHost
		{
			get
			{
				
				// Returns null; no child host is exposed.
				return default(Cyrofen.Painter.Framework.Win.Managed.IChildControlHost);
			}
		}
		public virtual UIElement View
		{
			get
			{
				
				return mrefManagedObject;
			}
		}
		public virtual unsafe long X
		{
			get
			{
				
				// Native geometry values sit 16 bytes apart: X at 56, Y at 72, width at 88 and
				// height at 104. Each is read through NativeLong_GetValue rather than dereferenced
				// directly.
				return Module1.NativeLong_GetValue((NativeLong*)((byte*)mpUnmanagedObject + 56));
			}
		}
		public virtual unsafe long Y
		{
			get
			{
				
				return Module1.NativeLong_GetValue((NativeLong*)((byte*)mpUnmanagedObject + 72));
			}
		}
		public virtual unsafe long FrameworkWidth
		{
			get
			{
				
				return Module1.NativeLong_GetValue((NativeLong*)((byte*)mpUnmanagedObject + 88));
			}
		}
		public virtual unsafe long FrameworkHeight
		{
			get
			{
				
				return Module1.NativeLong_GetValue((NativeLong*)((byte*)mpUnmanagedObject + 104));
			}
		}
		public virtual string Caption
		{

			set
			{
				// Setters from Caption through FontSize keep no value; each only raises
				// PropertyChanged with its own name.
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
            set
            {
                OnPropertyChanged("Enabled");
            }
		}
		public virtual bool Visible
		{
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
		public virtual TextTrimming TextTrimming
		{
			set
			{
				OnPropertyChanged("TextTrimming");
			}
		}
		public virtual TextWrapping TextWrapping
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
		public virtual UIElement getElement()
		{
			return mrefManagedObject;
		}
		public virtual void moveAndSize(long inX, long inY, long inWidth, long inHeight)
		{
			// Call only before Dispose; afterwards the control reference is null.
			mrefManagedObject.moveAndSize(inX, inY, inWidth, inHeight);
		}
		private unsafe void Cleanup()
		{
			// Visual tree cleanup runs first, while the pointer and the control are both still
			// set.
			CleanupVisualTree();
			// The native object is only forgotten here, not freed.
			mpUnmanagedObject = null;
			IDisposable disposable = mrefManagedObject;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			mrefManagedObject = null;
		}


		/// <summary>  Support for INotifyPropertyChanged interface.  </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
			add { mPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(mPropertyChanged, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
			remove { mPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(mPropertyChanged, value); }
		}
        [SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			
            // Copying to a local keeps the null check and the call on the same delegate, even if a
            // handler is removed in between.
            PropertyChangedEventHandler handler = mPropertyChanged;
			if (handler != null)
			{
				
				handler(value0, value1);
			}
		}
		protected virtual void OnPropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		[SpecialName]
		public unsafe Cyrofen.Painter.Framework.Win.Unmanaged.CustomPaletteButton* op_Implicit()
		{
			return mpUnmanagedObject;
		}
		public Cyrofen.Painter.Framework.Win.Assembly.CustomControls.CustomPaletteButton getManagedObject()
		{
			return mrefManagedObject;
		}
		/// <summary>Virtual destructor for CustomPaletteButtonAdapter class.</summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) 

		{
			

			// A false flag releases nothing; only explicit disposal runs Cleanup.
			if (disposing)
			{
				Cleanup();
			}
		}
		/// <summary> Support for IDisposable interface.</summary>
        public void Dispose()
        {
			Dispose(true);
			// Cleanup has already run, so the object is taken off the finalization queue.
			GC.SuppressFinalize(this);
		}

        private PropertyChangedEventHandler mPropertyChanged;
        protected Cyrofen.Painter.Framework.Win.Assembly.CustomControls.CustomPaletteButton mrefManagedObject;
        /// <summary>
        /// Native button this adapter reads from; set once in the constructor and cleared by
        /// Cleanup.
        /// </summary>
        protected unsafe Cyrofen.Painter.Framework.Win.Unmanaged.CustomPaletteButton* mpUnmanagedObject;
	}
}
