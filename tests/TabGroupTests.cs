/*
 * Checks that moving and closing tabs through the bridge update the native selected index and
 * raise SelectedTabIndex on the managed bridge. The container is stored in the group at byte 3764
 * so the bridge calls can find it from the group.
 */
using System.Collections.Generic;
using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class TabGroupTests
    {
        [Fact]
        public void MovesAndClosesChangeTheNativeSelectionAndTellTheViews()
        {
            using NativeMemory memory = new NativeMemory();
            Unmanaged.TabGroupControl* group = memory.Alloc<Unmanaged.TabGroupControl>();
            Framework.TabGroupControl* native = (Framework.TabGroupControl*)group;
            // With three tabs the valid indices are 0 to 2, and the zeroed block leaves tab 0
            // selected.
            native->mTabCount = 3;
            Managed.ObjectContainer* container = Module1.CreateTabGroupContainer(group);
            *(Managed.ObjectContainer**)((byte*)group + 3764) = container;
            Managed.TabGroupControl bridge = Module1.AsTabGroupControl(container);
            List<string> changes = new List<string>();
            bridge.PropertyChanged += (sender, e) => changes.Add(e.PropertyName);
            try
            {
                // A target of 3 equals the tab count, so the move fails and no change is raised.
                Assert.False(Module1.MoveTabGroupTab(group, 0, 3));
                Assert.Empty(changes);

                // Moving the selected tab 0 to index 2 carries the selection with it.
                Assert.True(Module1.MoveTabGroupTab(group, 0, 2));
                Assert.Equal((2u, 2u), (native->mSelectedIndex, bridge.SelectedTabIndex));

                // Closing the selected tab at index 2 moves the selection down to 1; each of the
                // two changes raised exactly one notification.
                Module1.CloseTabGroupIndex(group, 2);
                Assert.Equal((1u, 1u), (native->mSelectedIndex, bridge.SelectedTabIndex));
                Assert.Equal(new[] { "SelectedTabIndex", "SelectedTabIndex" }, changes);
            }
            finally
            {
                // The handle is freed before the container's memory is deleted.
                Module1.FreeGcHandle((ManagedObjectBase*)container);
                Module1.delete(container);
            }
        }
    }
}
