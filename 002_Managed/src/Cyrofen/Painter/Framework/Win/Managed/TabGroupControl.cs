namespace Cyrofen.Painter.Framework.Win.Managed
{
	public class TabGroupControl : NativeObjectBridge<Cyrofen.Painter.Framework.Win.Unmanaged.TabGroupControl>
	{
		private uint mSelectedTabIndex;

		public unsafe TabGroupControl( Cyrofen.Painter.Framework.Win.Unmanaged.TabGroupControl* pUnmanagedObject ) : base( pUnmanagedObject )
		{
		}

		#region Properties

		public virtual uint SelectedTabIndex => mSelectedTabIndex;

		#endregion

		#region Methods

		/// <summary> The native group moved the tab at inSrcIndex to inDstIndex: the selection stays on its tab. </summary>
		public void moveTab( uint inSrcIndex, uint inDstIndex )
		{
			if( mSelectedTabIndex == inSrcIndex )
			{
				mSelectedTabIndex = inDstIndex;
			}
			else if( inSrcIndex < mSelectedTabIndex && mSelectedTabIndex <= inDstIndex )
			{
				mSelectedTabIndex--;
			}
			else if( inDstIndex <= mSelectedTabIndex && mSelectedTabIndex < inSrcIndex )
			{
				mSelectedTabIndex++;
			}
			OnPropertyChanged( "Tabs" );
			OnPropertyChanged( "SelectedTabIndex" );
		}

		public void selectTabIndex( uint inIndex, bool expandIfCollapsed )
		{
			mSelectedTabIndex = inIndex;
			OnPropertyChanged( "SelectedTabIndex" );
		}

		/// <summary> The native group closed the tab at inIndex: the tabs after it move down by one. </summary>
		public void closeTabIndex( uint inIndex )
		{
			if( inIndex < mSelectedTabIndex )
			{
				mSelectedTabIndex--;
			}
			OnPropertyChanged( "Tabs" );
			OnPropertyChanged( "SelectedTabIndex" );
		}

		#endregion
	}
}
