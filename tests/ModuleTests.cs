using System;
using System.Linq;
using Xunit;

namespace Cyrofen.Painter.Framework.Win.Tests
{
    public unsafe class ModuleTests
    {
        [Fact]
        public void StartUpGivesEverySlotAnIdOfItsOwn()
        {
            int[] ids =
            {
                Module1.BolId, Module1.BprId, Module1.BpuId, Module1.BqcId,
                Module1.bro, Module1.bsq, Module1.btr, Module1.bvm, Module1.bwn, Module1.bzd, Module1.cak, Module1.cbn,
                Module1.cms, Module1.cnn, Module1.cpi, Module1.cqe, Module1.csb, Module1.ctu, Module1.cvc,
                Module1.colorIndicatorStatics, Module1.colorSwatchStatics, Module1.colorWheelStatics, Module1.comboBoxStatics,
                Module1.slotA, Module1.slotB, Module1.slotC, Module1.slotD, Module1.slotE, Module1.slotF, Module1.slotG,
                Module1.slotH, Module1.slotI, Module1.slotJ, Module1.slotK, Module1.slotL, Module1.slotM,
                Module1.dlsState, Module1.dmzState, Module1.dolState, Module1.dpwState, Module1.dqpState, Module1.drzState, Module1.dtxState,
                Module1.um, Module1.afk, Module1.aiu, Module1.ale, Module1.alo, Module1.amo, Module1.aps, Module1.arl, Module1.auv,
                Module1.ayc, Module1.bcn, Module1.bgc, Module1.bjm, Module1.ble, Module1.bol, Module1.bqe, Module1.bvs, Module1.bzx,
                Module1.cde, Module1.cib, Module1.cjw, Module1.clp, Module1.cmm, Module1.cqj, Module1.cuj, Module1.cxz, Module1.ddc,
                Module1.dhb, Module1.dld, Module1.dmd, Module1.dnn, Module1.dqt, Module1.dtx,
            };
            Assert.DoesNotContain(0, ids);
            Assert.Equal(ids.Length, ids.Distinct().Count());
        }

        [Theory]
        [InlineData(0, 1, false, false)]
        [InlineData(1, 2, true, false)]
        [InlineData(1, 1, true, true)]
        public void UnloadRunsTheExitCallbacksOnce(int exitCounter, int activeModules, bool domainExit, bool processExit)
        {
            bool domainRan = false;
            bool processRan = false;
            Module1.exitCounter = exitCounter;
            Module1.exitSlot = 0;
            Module1.activeModuleCount = activeModules;
            Module1._atexit_m_appdomain(() => domainRan = true);
            Module1._atexit_m(() => processRan = true);
            try
            {
                Module1.OnNativeUnload(null, EventArgs.Empty);
                Assert.Equal((domainExit, processExit), (domainRan, processRan));
                domainRan = false;
                processRan = false;
                Module1.OnNativeUnload(null, EventArgs.Empty);
                Assert.False(domainRan || processRan);
            }
            finally
            {
                Module1.exitCounter = 0;
                Module1.exitSlot = 0;
                Module1.activeModuleCount = 0;
                Module1._app_exit_callback();
                Module1._exit_callback();
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void NativeExitRunsTheProcessCallbacksAndResetsTheStartUpState(bool needsNativeExit)
        {
            bool processRan = false;
            Module1.perProcessInitialized = true;
            Module1.nativeInitialized = true;
            Module1.needsNativeExit = needsNativeExit;
            Module1.__native_startup_state = __enative_startup_state.__initialized;
            Module1._atexit_m(() => processRan = true);
            try
            {
                Assert.Equal(0, Module1.RunNativeExitCallback(null));
                Assert.True(processRan);
                Assert.False(Module1.perProcessInitialized || Module1.nativeInitialized || Module1.needsNativeExit);
                Assert.Equal(needsNativeExit ? __enative_startup_state.__uninitialized : __enative_startup_state.__initialized, Module1.__native_startup_state);
            }
            finally
            {
                Module1.__native_startup_state = __enative_startup_state.__uninitialized;
            }
        }
    }
}
