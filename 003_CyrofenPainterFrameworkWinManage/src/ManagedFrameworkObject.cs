namespace Cyrofen.Painter.Framework.Win.Managed
{
	public partial class ManagedFrameworkObject : global::System.ComponentModel.INotifyPropertyChanged, global::Cyrofen.Painter.Framework.Win.Assembly.IFrameworkObjectBridge, global::System.IDisposable, IManagedObject
    {
		private global::System.ComponentModel.PropertyChangedEventHandler _PropertyChanged;

		protected unsafe global::Cyrofen.Painter.Framework.Win.Unmanaged.ImageButton* mpUnmanagedObject;

		protected global::Cyrofen.Painter.Framework.Win.Assembly.ImageButton mrefManagedObject;

		public unsafe ManagedFrameworkObject(global::Cyrofen.Painter.Framework.Win.Unmanaged.ImageButton* pUnmanagedFrameworkObject)
		{
			mpUnmanagedObject = pUnmanagedFrameworkObject;
			mrefManagedObject = null;
			mrefManagedObject = new global::Cyrofen.Painter.Framework.Win.Assembly.ImageButton(this);
		}


		public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine((global::System.Delegate)_PropertyChanged, (global::System.Delegate)value);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove((global::System.Delegate)_PropertyChanged, (global::System.Delegate)value);
            }
        }


        [global::System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object value0, global::System.ComponentModel.PropertyChangedEventArgs value1)
		{
			global::System.ComponentModel.PropertyChangedEventHandler handler = _PropertyChanged;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}


		public virtual IChildControlHost ChildControlHost
		{
			get;
		}


		public virtual global::System.Windows.UIElement View
		{
			get
			{
				return mrefManagedObject;
			}
		}


		public virtual long X
		{
			get;
			set;
		}


		public virtual long Y
		{
			get;
			set;
		}


		public virtual long FrameworkWidth
		{
			get;
			set;
		}


		public virtual long FrameworkHeight
		{
			get;
			set;
		}


		public virtual string Caption
		{
			set
			{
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
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				OnPropertyChanged("Enabled");
			}
		}


		public virtual bool Visible
		{
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				OnPropertyChanged("Visible");
			}
		}


		public virtual global::System.Windows.TextAlignment TextAlignment
		{
			set
			{
				OnPropertyChanged("TextAlignment");
			}
		}


		public virtual global::System.Windows.TextTrimming TextTrimming
		{
			set
			{
				OnPropertyChanged("TextTrimming");
			}
		}


		public virtual global::System.Windows.TextWrapping TextWrapping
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


		public virtual global::System.Windows.UIElement getElement()
		{
			return mrefManagedObject;
		}


		public virtual void moveAndSize(long inX, long inY, long inWidth, long inHeight)
		{
			mrefManagedObject.moveAndSize(inX, inY, inWidth, inHeight);
		}


		protected virtual void OnPropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}


        public static unsafe implicit operator global::Cyrofen.Painter.Framework.Win.Unmanaged.ImageButton*(ManagedFrameworkObject frameworkObject)
        {
            return frameworkObject.mpUnmanagedObject;
        }


        protected virtual unsafe void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				CleanupVisualTree();
				mpUnmanagedObject = null;
				global::System.IDisposable disposable = mrefManagedObject;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				mrefManagedObject = null;
			}
		}


		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}


		public static implicit operator global::Cyrofen.Painter.Framework.Win.Assembly.ImageButton(ManagedFrameworkObject frameworkObject)
		{
			return frameworkObject.mrefManagedObject;
		}
	}
}
