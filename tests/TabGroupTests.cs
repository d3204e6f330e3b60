using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class TabGroupTests
    {
        [Fact]
        public void TabMovesAndClosesKeepTheSelectionOnItsTabInTheGroupAndTheView()
        {
            using NativeMemory memory = new NativeMemory();
            Unmanaged.TabGroupControl* group = memory.Alloc<Unmanaged.TabGroupControl>();
            Framework.TabGroupControl* native = (Framework.TabGroupControl*)group;
            native->mTabCount = 3;
            Managed.TabGroupControl view = new Managed.TabGroupControl(group);
            OpaqueBlock8A* holder = memory.Alloc<OpaqueBlock8A>();
            Module1.SetGcHandleTarget(Module1.AllocateGcHandle(holder), view);
            *(OpaqueBlock8A**)((byte*)group + 3764) = holder;
            try
            {
                Assert.False(Module1.MoveTabGroupTab(group, 0, 3));
                Assert.Equal(0u, view.SelectedTabIndex);

                Assert.True(Module1.MoveTabGroupTab(group, 0, 2));
                Assert.Equal(2u, native->mSelectedIndex);
                Assert.Equal(2u, view.SelectedTabIndex);

                Module1.CloseTabGroupIndex(group, 1);
                Assert.Equal(1u, native->mSelectedIndex);
                Assert.Equal(1u, view.SelectedTabIndex);
            }
            finally
            {
                Module1.FreeGcHandle(holder);
            }
        }
    }
}
