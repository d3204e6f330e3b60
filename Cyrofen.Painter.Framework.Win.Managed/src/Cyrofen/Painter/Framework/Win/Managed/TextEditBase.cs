/*
 * Bridges a native MaskedEdit, held as a raw pointer, to a managed Assembly.MaskedEdit view that
 * the constructor creates with a reference back to this object. The geometry getters read straight
 * from native memory. Each style setter raises PropertyChanged under its own name, passing through
 * OnPropertyChanged and raise_PropertyChanged to the handlers kept in mPropertyChangedHandler.
 * View and getElement return the view, and moveAndSize forwards layout to it. Dispose detaches the
 * view from BridgeVisualTree, disposes it when it is IDisposable, and clears both references.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	public partial class TextEditBase : Cyrofen.Painter.Framework.Win.Assembly.IFrameworkObjectBridge, INotifyPropertyChanged, IManagedObject, IDisposable
	{
		private PropertyChangedEventHandler mPropertyChangedHandler;

		/// <summary>
		/// Address of the native MaskedEdit. The four geometry getters read at fixed byte offsets
		/// from it, and Cleanup sets it to null.
		/// </summary>
		protected unsafe Cyrofen.Painter.Framework.Win.Unmanaged.MaskedEdit* mpUnmanagedObject;

		protected Cyrofen.Painter.Framework.Win.Assembly.MaskedEdit mrefManagedObject;

		#region Constructor

		public unsafe TextEditBase( Cyrofen.Painter.Framework.Win.Unmanaged.MaskedEdit* pUnmanagedFrameworkObject )
		{
			mpUnmanagedObject = pUnmanagedFrameworkObject;
			// The view receives this instance, so it holds a reference back to the bridge, and the
			// pointer is stored first.
			mrefManagedObject = new Cyrofen.Painter.Framework.Win.Assembly.MaskedEdit( this );
		}

		#endregion

		#region Event Handling

		/// <summary>
		/// Both accessors are Synchronized, which locks on the instance, so an add and a remove on
		/// different threads can't overwrite each other's combined delegate.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mPropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine( mPropertyChangedHandler, value );
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mPropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove( mPropertyChangedHandler, value );
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			// The local copy means a remove on another thread can't turn the delegate null between
			// the check and the call.
			PropertyChangedEventHandler handler = mPropertyChangedHandler;
			if( handler != null )
			{
				handler( sender, e );
			}
		}

		#endregion

		#region Properties

		public virtual IChildControlHost ChildControlHost
		{
			get;
		}

		public virtual UIElement View
		{
			get
			{
				return mrefManagedObject;
			}
		}

		/// <summary>
		/// Reads a NativeLong through Module1.NativeLong_GetValue at byte offset 56 from the native
		/// object. The four geometry values sit 16 bytes apart at 56, 72, 88 and 104, so with the
		/// object at 0x2000, Y reads 0x2048 and FrameworkWidth reads 0x2058.
		/// </summary>
		public virtual unsafe long X => Module1.NativeLong_GetValue( (Cyrofen.Painter.Utility.NativeLong*)((nint)mpUnmanagedObject + 56) );

		public virtual unsafe long Y => Module1.NativeLong_GetValue( (Cyrofen.Painter.Utility.NativeLong*)((nint)mpUnmanagedObject + 72) );

		public virtual unsafe long FrameworkWidth => Module1.NativeLong_GetValue( (Cyrofen.Painter.Utility.NativeLong*)((nint)mpUnmanagedObject + 88) );

		public virtual unsafe long FrameworkHeight => Module1.NativeLong_GetValue( (Cyrofen.Painter.Utility.NativeLong*)((nint)mpUnmanagedObject + 104) );

		/// <summary>
		/// This and each setter below raise PropertyChanged with their own name, here "Caption",
		/// and the value parameter is not read in this class.
		/// </summary>
		public virtual string Caption
		{
			set
			{
				OnPropertyChanged( "Caption" );
			}
		}

		public virtual string Tooltip
		{
			set
			{
				OnPropertyChanged( "Tooltip" );
			}
		}

		public virtual bool Enabled
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				OnPropertyChanged( "Enabled" );
			}
		}

		public virtual bool Visible
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				OnPropertyChanged( "Visible" );
			}
		}

		public virtual System.Windows.TextAlignment TextAlignment
		{
			set
			{
				OnPropertyChanged( "TextAlignment" );
			}
		}

		public virtual System.Windows.TextTrimming TextTrimming
		{
			set
			{
				OnPropertyChanged( "TextTrimming" );
			}
		}

		public virtual System.Windows.TextWrapping TextWrapping
		{
			set
			{
				OnPropertyChanged( "TextWrapping" );
			}
		}

		public virtual float FontSize
		{
			set
			{
				OnPropertyChanged( "FontSize" );
			}
		}

		#endregion

		#region Methods

		public virtual UIElement getElement()
		{
			return mrefManagedObject;
		}

		public virtual void moveAndSize( long inX, long inY, long inWidth, long inHeight )
		{
			mrefManagedObject.moveAndSize( inX, inY, inWidth, inHeight );
		}

		protected virtual void OnPropertyChanged( string propertyName )
		{
			raise_PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
		}

		#endregion

		#region Dispose

		private void CleanupVisualTree()
		{
			BridgeVisualTree.Detach( mrefManagedObject );
		}

		/// <summary>
		/// The view is detached while mrefManagedObject still refers to it. The native pointer is
		/// dropped next, then the view is disposed and released.
		/// </summary>
		private unsafe void Cleanup()
		{
			CleanupVisualTree();
			mpUnmanagedObject = null;
			IDisposable disposable = mrefManagedObject as IDisposable;
			if( disposable != null )
			{
				disposable.Dispose();
			}
			mrefManagedObject = null;
		}

		/// <summary>
		/// With disposing false, nothing is released.
		/// </summary>
		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			if( disposing )
			{
				Cleanup();
			}
		}

		public void Dispose()
		{
			Dispose( true );
			// Keeps the runtime from running a finalizer on an object already disposed here.
			GC.SuppressFinalize( this );
		}

		#endregion
	}
}
