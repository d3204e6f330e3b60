/*
 * Checks that a tab-group container exposes a managed bridge that reads its group's selection, and
 * that freeing the container's GC handle clears the stored handle.
 */
using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class ContainerTests
    {
        [Fact]
        public void TabGroupContainerHoldsTheBridgeOfItsGroupUntilFreed()
        {
            using NativeMemory memory = new NativeMemory();
            Unmanaged.TabGroupControl* group = memory.Alloc<Unmanaged.TabGroupControl>();
            ((Framework.TabGroupControl*)group)->mSelectedIndex = 2;
            // The group's selected index is set to 2 before the container is made, so the bridge
            // can only report 2 by reading the native group.
            Managed.ObjectContainer* container = Module1.CreateTabGroupContainer(group);
            try
            {
                Assert.Equal(2u, Module1.AsTabGroupControl(container).SelectedTabIndex);
                // After the handle is freed the field reads null, but the container's own memory
                // still has to be released separately in finally.
                Module1.FreeGcHandle((ManagedObjectBase*)container);
                Assert.True(((ManagedObjectBase*)container)->mHandle == null);
            }
            finally
            {
                Module1.delete(container);
            }
        }
    }
}
