/*
 * Checks that setting a channel view's caption through the native bridge updates both the native
 * caption binding and the managed view. The test places the view, the binding and a pointer to a
 * GC-handle holder in one zeroed block. It registers a recording managed view in that handle,
 * calls the bridge, and then reads both results back.
 */
using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class CaptionTests
    {
        [Theory]
        [InlineData("Red")]
        [InlineData("Red channel")]
        public void ChannelViewCaptionGoesToTheBindingAndTheView(string caption)
        {
            using NativeMemory memory = new NativeMemory();
            // The view, the binding and the holder pointer sit at fixed offsets in one block, and
            // the assertions rely on SetChannelViewCaption reaching the binding and the managed
            // object from the view's address alone.
            byte* block = memory.Alloc(1200);
            Unmanaged.ChannelView* view = (Unmanaged.ChannelView*)(block + 1180);
            DataBinding.CaptionBinding* binding = (DataBinding.CaptionBinding*)(block + 8);
            RecordingChannelView managed = new RecordingChannelView(view);
            GcHandleHolder* holder = memory.Alloc<GcHandleHolder>();
            // The handle must target the managed view before the call, or the bridge has no
            // managed object to pass the caption on to.
            Module1.SetGcHandleTarget(Module1.AllocateGcHandle(holder), managed);
            *(GcHandleHolder**)(block + 1172) = holder;
            try
            {
                // NativeMemory.Wide switches storage at 8 characters, so "Red" (3) is stored
                // inline and "Red channel" (11) in its own block, and both string forms reach the
                // bridge.
                Module1.SetChannelViewCaption(view, memory.Wide(caption));
                Assert.Equal(caption, NativeMemory.Read(&binding->mCaption));
                Assert.Equal(caption, managed.LastCaption);
            }
            finally
            {
                // The handle is freed first to release the managed view. The caption buffer
                // written into the binding is then deleted only when a capacity of 8 or more puts
                // it outside the binding, the same rule NativeMemory.Read uses.
                Module1.FreeGcHandle(holder);
                if (binding->mCaption._Myres >= 8u)
                {
                    Module1.delete(binding->mCaption._Ptr);
                }
            }
        }

        /// <summary>
        /// Records the last caption it receives and still passes it on to the base setter, so the
        /// managed view otherwise behaves as usual.
        /// </summary>
        private sealed class RecordingChannelView : Managed.ChannelView
        {
            public RecordingChannelView(Unmanaged.ChannelView* pUnmanagedObject)
                : base(pUnmanagedObject)
            {
            }

            public string LastCaption { get; private set; }

            public override string Caption
            {
                set
                {
                    LastCaption = value;
                    base.Caption = value;
                }
            }
        }
    }
}
