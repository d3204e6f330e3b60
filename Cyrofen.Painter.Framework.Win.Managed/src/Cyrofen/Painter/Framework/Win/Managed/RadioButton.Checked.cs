using System.Windows;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	public partial class RadioButton
	{
		/// <summary> The control was checked: the native radio button reads the new state through isChecked(). </summary>
		private void RadioButton_Checked( object sender, RoutedEventArgs e )
		{
			// Only Checked is subscribed, so unchecking raises no IsChecked change.
			OnPropertyChanged( "IsChecked" );
		}
	}
}
