using System.ComponentModel;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	/// <summary>
	/// Base of the bridges whose native object has no WPF control of its own here:
	/// it holds the native object and tells bound views when the native side changes it.
	/// </summary>
	public class NativeObjectBridge<TUnmanaged> : INotifyPropertyChanged, IManagedObject
		where TUnmanaged : unmanaged
	{
		protected unsafe TUnmanaged* mpUnmanagedObject;

		public unsafe NativeObjectBridge( TUnmanaged* pUnmanagedObject )
		{
			mpUnmanagedObject = pUnmanagedObject;
		}

		public virtual event PropertyChangedEventHandler PropertyChanged;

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

		/// <summary> Completes the creation once the native object is created: every bound property is new. </summary>
		public virtual void create()
		{
			// An empty property name tells WPF bindings that all properties changed, so every
			// bound value is read again.
			OnPropertyChanged( string.Empty );
		}

		protected virtual void OnPropertyChanged( string propertyName )
		{
			// Copied to a local, so a concurrent unsubscribe cannot null it before the call.
			PropertyChangedEventHandler handler = PropertyChanged;
			if( handler != null )
			{
				handler( this, new PropertyChangedEventArgs( propertyName ) );
			}
		}
	}
}
