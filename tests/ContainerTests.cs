using System.Reflection;
using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class ContainerTests
    {
        [Fact]
        public void ChannelViewContainerHoldsTheViewOfItsBridgeUntilFreed()
        {
            using NativeMemory memory = new NativeMemory();
            Unmanaged.ChannelView* bridge = memory.Alloc<Unmanaged.ChannelView>();
            Managed.ObjectContainer* container = Module1.CreateChannelViewContainer(bridge);
            try
            {
                Managed.ChannelView view = Module1.GetChannelView(container);
                Assert.NotNull(view);
                FieldInfo field = typeof(Managed.NativeObjectBridge<Unmanaged.ChannelView>).GetField("mpUnmanagedObject", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.True(Pointer.Unbox(field.GetValue(view)) == bridge);
                Module1.FreeGcHandle((OpaqueBlock8A*)container);
                Assert.Equal(0L, ((OpaqueBlock8A*)container)->mHandle);
            }
            finally
            {
                Module1.delete(container);
            }
        }

        [Fact]
        public void AccessorOfAnotherBridgeFindsNothing()
        {
            using NativeMemory memory = new NativeMemory();
            Managed.ObjectContainer* container = Module1.CreateWin32ControlHostContainer(memory.Alloc<Unmanaged.Win32ControlHost>());
            try
            {
                Assert.NotNull(Module1.GetControlHost(container));
                Assert.Null(Module1.GetChannelView(container));
            }
            finally
            {
                Module1.FreeGcHandle((OpaqueBlock8A*)container);
                Module1.delete(container);
            }
        }
    }
}
