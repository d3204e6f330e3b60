/*
 * Tears down a group box bridge: the visual tree is cleaned first, then the native pointer is
 * dropped and the WPF view is disposed if it implements IDisposable.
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

namespace Cyrofen.Painter.Framework.Win.Managed
{
	public partial class GroupBoxBridgeBase : IFrameworkObjectBridge, INotifyPropertyChanged
	{
		private unsafe void InternalDispose0()
		{
			CleanupVisualTree();
			mpUnmanagedObject = null;
			IDisposable x = mrefManagedObject as IDisposable;
			if (x != null)
			{
				x.Dispose();
			}
			mrefManagedObject = null;
		}

	}
}
