/*
 * Binds a native flyout pointer to the WPF Flyout control created for it and gives native code a
 * bridge for geometry and change notices. The pointer is stored first and the view is then built
 * with this bridge as its argument; View, getElement and getManagedObject all return that one
 * view. Geometry getters read fields straight out of native memory. Text and state setters discard
 * their value and only raise PropertyChanged under their own name. Disposal runs InternalDispose0
 * from the Dispose partial, which clears both references.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows;
using System.Xaml;

using Cyrofen.Painter.Framework.Win.Assembly;
using Cyrofen.Painter.Framework.Win.Unmanaged;
using Cyrofen.Painter.Utility;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	public partial class FlyoutBridgeBase : IFrameworkObjectBridge, INotifyPropertyChanged, IManagedObject, IDisposable
	{
		#region Event Handling

        public virtual event PropertyChangedEventHandler PropertyChanged;

		[SpecialName]
		protected virtual void raise_PropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			// The local copy keeps the null check and the call on one delegate even if a handler
			// is removed concurrently.
			PropertyChangedEventHandler events = PropertyChanged;
			if (events != null)
			{
				events( sender, e );
			}
		}
		#endregion

		#region Constructor

		public unsafe FlyoutBridgeBase( Cyrofen.Painter.Framework.Win.Unmanaged.Flyout* pUnmanagedFrameworkObject )
		{
			mpUnmanagedObject = pUnmanagedFrameworkObject;
			// The pointer is stored before the view is built, so anything the view's constructor
			// reads through this bridge already sees it set.
			mrefManagedObject = new Cyrofen.Painter.Framework.Win.Assembly.Flyout( this );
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

		public virtual unsafe long X
		{
			get
			{
				// Offsets step by 16 bytes from 56 to 104 for X, Y, width and height. Each read
				// dereferences the native pointer, so it must not run after disposal has set it to
				// null.
				return (long) *((NativeLong*)((nint) mpUnmanagedObject + 56));
			}
		}

		public virtual unsafe long Y
		{
			get
			{
				return (long) *((NativeLong*)((nint) mpUnmanagedObject + 72));
			}
		}

		public virtual unsafe long FrameworkWidth
		{
			get
			{
				return (long) *((NativeLong*)((nint) mpUnmanagedObject + 88));
			}
		}

		public virtual unsafe long FrameworkHeight
		{
			get
			{
				return (long) *((NativeLong*)((nint) mpUnmanagedObject + 104));
			}
		}

		public virtual string Caption
		{
			set
			{
				// The value is discarded; listeners only learn that Caption changed.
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
			raise_PropertyChanged( this, new PropertyChangedEventArgs(propertyName) );
		}

		#endregion

		#region Conversion and Dispose

		/// <summary>
		/// Unwraps the bridge to its native pointer implicitly; a null bridge throws when its field
		/// is read.
		/// </summary>
		public static unsafe implicit operator Cyrofen.Painter.Framework.Win.Unmanaged.Flyout*( FlyoutBridgeBase inObject ) => inObject.mpUnmanagedObject;

		public Cyrofen.Painter.Framework.Win.Assembly.Flyout getManagedObject()
		{
			return mrefManagedObject;
		}

		protected virtual void Dispose( bool disposing )
		{
			if (disposing)
			{
				InternalDispose0();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		#region Contexts

		protected unsafe Cyrofen.Painter.Framework.Win.Unmanaged.Flyout* mpUnmanagedObject;
		protected Cyrofen.Painter.Framework.Win.Assembly.Flyout mrefManagedObject;
		#endregion
	}
}
