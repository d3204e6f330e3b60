/*
 * Wraps a native check box pointer together with a managed check box control that the constructor
 * builds around this bridge, and reads the native position and size at fixed byte offsets. The
 * property setters do not store their values; each one only raises PropertyChanged with its own
 * name. Dispose clears the visual tree, drops the native pointer, and disposes and drops the
 * managed control.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using Cyrofen.Painter.Framework.Win.Assembly;
using Cyrofen.Painter.Framework.Win.Unmanaged;
using Cyrofen.Painter.Utility;

namespace Cyrofen.Painter.Framework.Win.Managed;

public partial class CheckBoxBridge : IFrameworkObjectBridge, INotifyPropertyChanged, IManagedObject, IDisposable
{
	private PropertyChangedEventHandler mPropertyChangedHandler;

	protected unsafe Cyrofen.Painter.Framework.Win.Unmanaged.CheckBox* mpUnmanagedObject;

	protected Cyrofen.Painter.Framework.Win.Assembly.CheckBox mrefManagedObject;

	public virtual IChildControlHost ChildControlHost => null;

	public virtual System.Windows.UIElement View => mrefManagedObject;

	/// <summary>
	/// Reads a native long through mpUnmanagedObject at byte offset 56, so the pointer must still
	/// refer to the native object; Y, width and height follow at 72, 88 and 104, each 16 bytes
	/// apart.
	/// </summary>
	public virtual unsafe long X => Module1.NativeLong_GetValue((NativeLong*)((nint)mpUnmanagedObject + 56));

	public virtual unsafe long Y => Module1.NativeLong_GetValue((NativeLong*)((nint)mpUnmanagedObject + 72));

	public virtual unsafe long FrameworkWidth => Module1.NativeLong_GetValue((NativeLong*)((nint)mpUnmanagedObject + 88));

	public virtual unsafe long FrameworkHeight => Module1.NativeLong_GetValue((NativeLong*)((nint)mpUnmanagedObject + 104));

	/// <summary>
	/// The incoming value is discarded, so subscribers receive only the name "Caption" and must
	/// obtain the value some other way; the setters below follow the same pattern.
	/// </summary>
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

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		// Synchronized accessors lock on this instance, so concurrent add and remove calls cannot
		// lose a handler.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			mPropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(mPropertyChangedHandler, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			mPropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(mPropertyChangedHandler, value);
		}
	}

	[SpecialName]
	protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
	{
		// The null-conditional call makes raising the event a no-op when there are no subscribers.
		mPropertyChangedHandler?.Invoke(value0, value1);
	}

	public unsafe CheckBoxBridge(Cyrofen.Painter.Framework.Win.Unmanaged.CheckBox* pUnmanagedFrameworkObject)
	{
		// The pointer is assigned first, so it is already set when the managed control receives
		// this bridge.
		mpUnmanagedObject = pUnmanagedFrameworkObject;
		mrefManagedObject = new Cyrofen.Painter.Framework.Win.Assembly.CheckBox(this);
	}

	public virtual System.Windows.UIElement getElement()
	{
		return mrefManagedObject;
	}

	public virtual void moveAndSize(long inX, long inY, long inWidth, long inHeight)
	{
		mrefManagedObject.moveAndSize(inX, inY, inWidth, inHeight);
	}

	private unsafe void releaseObjects()
	{
		// The visual tree is cleaned up before the managed control is disposed and set to null.
		CleanupVisualTree();
		mpUnmanagedObject = null;
		// The managed control is disposed only if it implements IDisposable; otherwise the
		// reference is simply dropped.
		if (mrefManagedObject is IDisposable disposable)
		{
			disposable.Dispose();
		}
		mrefManagedObject = null;
	}

	protected virtual void OnPropertyChanged(string propertyName)
	{
		raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}

	public Cyrofen.Painter.Framework.Win.Assembly.CheckBox toManagedObject()
	{
		return mrefManagedObject;
	}

	public unsafe Cyrofen.Painter.Framework.Win.Unmanaged.CheckBox* toUnmanagedObject()
	{
		return mpUnmanagedObject;
	}

	public Cyrofen.Painter.Framework.Win.Assembly.CheckBox getManagedObject()
	{
		return mrefManagedObject;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// When disposing is false, nothing is released.
		if (disposing)
		{
			releaseObjects();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
