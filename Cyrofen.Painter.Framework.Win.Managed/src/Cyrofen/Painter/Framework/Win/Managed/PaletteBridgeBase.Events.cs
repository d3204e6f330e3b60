/*
 * Raises the PropertyChanged event declared in the main part of PaletteBridgeBase. The handler
 * list is copied to a local first, so a handler removed between the null check and the call causes
 * no null invocation.
 */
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
	public partial class PaletteBridgeBase : IFrameworkObjectBridge, INotifyPropertyChanged
	{
		[SpecialName]
		protected virtual void raise_PropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			PropertyChangedEventHandler events = PropertyChanged;
			if (events != null)
			{
				events( sender, e );
			}
		}
	}
}
