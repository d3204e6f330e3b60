namespace Cyrofen.Painter.Framework.Win.Managed
{
	/// <summary>
	/// The tab state lives in the native group; this bridge only reads it and signals changes.
	/// </summary>
	public class TabGroupControl : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.TabGroupControl>
	{
		public unsafe TabGroupControl( Cyrofen.Painter.Framework.Win.Unmanaged.TabGroupControl* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}

		#region Properties

		/// <summary> The tab that the native group has selected. </summary>
		public virtual unsafe uint SelectedTabIndex => ((Cyrofen.Painter.Framework.TabGroupControl*)mpUnmanagedObject)->mSelectedIndex;

		#endregion

		#region Methods

		/// <summary> The native group moved the tab at inSrcIndex to inDstIndex. </summary>
		public void moveTab( uint inSrcIndex, uint inDstIndex )
		{
			// The index is read back from the native group, so the native group must already hold
			// the new selection when this runs.
			OnPropertyChanged( "SelectedTabIndex" );
		}

		public void selectTabIndex( uint inIndex, bool expandIfCollapsed )
		{
			// Listeners re-read SelectedTabIndex from the native group.
			OnPropertyChanged( "SelectedTabIndex" );
		}

		/// <summary> The native group closed the tab at inIndex. </summary>
		public void closeTabIndex( uint inIndex )
		{
			OnPropertyChanged( "SelectedTabIndex" );
		}

		#endregion
	}
}
