/*
 * Concrete group box bridge that serves as its own child-control host and finishes setting up its
 * WPF view after the base create step. Appearance setters such as brushes, thickness, padding and
 * corner radius keep no value; each only raises a change notification under its own name.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows;
using System.Xaml;
using System.Windows.Media;

using Cyrofen.Painter.Framework.Win.Assembly;
using Cyrofen.Painter.Framework.Win.Unmanaged;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	public class GroupBox : GroupBoxBridgeBase, IChildControlHost, IGroupBoxBridge
	{
		#region Constructor

		public unsafe GroupBox( Cyrofen.Painter.Framework.Win.Unmanaged.GroupBox* pUnmanagedObject ):
			base( pUnmanagedObject )
		{
		}
		#endregion


		#region IChildControlHost Implementation

		public override IChildControlHost ChildControlHost
		{
			get
			{
				return this;
			}
		}

		#endregion

		#region Functions

		public override void create()
		{
			base.create();

			// Runs after base.create, so the view is initialized only once the base creation step
			// has completed.
			mrefManagedObject.initializeControl();
		}

		#endregion

		#region IGroupBoxBridge Implementation

		/// <summary>
		/// Raises notices for both grip properties so that bindings to them re-read their values
		/// after the parent changes.
		/// </summary>
		public virtual void NotifyParentChanged()
		{
			OnPropertyChanged("IsLeftGripVisible");
			OnPropertyChanged("IsTopGripVisible");
		}

		public virtual Brush BorderBrush
		{
			set
			{
				OnPropertyChanged("BorderBrush");
			}
		}

		public virtual Brush BackgroundBrush
		{
			set
			{
				OnPropertyChanged("BackgroundBrush");
			}
		}

		public virtual Thickness BorderThickness
		{
			set
			{
				OnPropertyChanged("BorderThickness");
			}
		}

		public virtual Thickness Padding
		{
			set
			{
				OnPropertyChanged("Padding");
			}
		}

		public virtual CornerRadius CornerRadius
		{
			set
			{
				OnPropertyChanged("CornerRadius");
			}
		}
        #endregion
    }
}
