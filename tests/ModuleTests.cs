/*
 * Checks the module's start-up ids and its unload and native-exit paths. The first test compares
 * every id assigned at start-up. The other two set the shared static counters and flags directly
 * and register exit callbacks. They then call the unload or exit entry point and check which
 * callbacks ran and what state was reset. These statics belong to the whole process, so each test
 * restores them in finally.
 */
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
            // Lists the handle ids, caches, fields, statics, slots and states set at start-up; the
            // test needs none of their values, only that every one is nonzero and no two are
            // equal.
            int[] ids =
            {
                Module1.WpfControlHostId, Module1.AppId, Module1.SystemAccessId, Module1.ChannelViewId,
                Module1.imageListViewCache, Module1.layerViewCache, Module1.libraryCollectionViewCache, Module1.libraryViewCache, Module1.activeImageCache, Module1.brushDabPreviewCache, Module1.checkBoxCache, Module1.colorIndicatorCache,
                Module1.dividerField, Module1.dockPaletteField, Module1.flyoutField, Module1.dropDownSliderField, Module1.groupBoxField, Module1.imageButtonField, Module1.labelField,
                Module1.colorIndicatorStatics, Module1.colorSwatchStatics, Module1.colorWheelStatics, Module1.comboBoxStatics,
                Module1.listBoxSlot, Module1.maskedEditSlot, Module1.slotC, Module1.panelSlot, Module1.radioButtonSlot, Module1.searchBoxSlot, Module1.selectorSlot,
                Module1.simpleButtonSlot, Module1.sliderSlot, Module1.staticImageSlot, Module1.tabGroupSlot, Module1.treeViewSlot, Module1.windowControlSlot,
                Module1.recentItemViewState, Module1.paletteState, Module1.progressDialogState, Module1.menuState, Module1.menuItemState, Module1.newDialogState, Module1.startupState,
                Module1.win32ControlHostHandleId, Module1.wpfControlHostHandleId, Module1.appHandleId, Module1.wpfSystemAccessHandleId, Module1.channelViewHandleId, Module1.imageListViewHandleId, Module1.layerViewHandleId, Module1.libraryCollectionViewHandleId, Module1.libraryViewHandleId,
                Module1.activeImageHandleId, Module1.brushDabPreviewHandleId, Module1.checkBoxHandleId, Module1.colorIndicatorHandleId, Module1.colorMixerHandleId, Module1.colorSwatchStripHandleId, Module1.colorWheelHandleId, Module1.comboBoxHandleId, Module1.containerHandleId,
                Module1.customPaletteButtonHandleId, Module1.dividerHandleId, Module1.dockPaletteHandleId, Module1.flyoutHandleId, Module1.dropDownSliderHandleId, Module1.groupBoxHandleId, Module1.imageButtonHandleId, Module1.labelHandleId, Module1.listBoxHandleId,
                Module1.maskedEditHandleId, Module1.dld, Module1.panelHandleId, Module1.radioButtonHandleId, Module1.selectorHandleId, Module1.simpleButtonHandleId,
            };
            // A zero would mean a slot got no id, and a duplicate would mean two slots share one.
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
            // The cases are: counter 0 with one module runs nothing; counter 1 with two modules
            // runs only the app-domain callback; counter 1 with one module runs both.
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
                // A second unload must run neither callback, so a callback never runs twice even
                // when the first unload ran it.
                Module1.OnNativeUnload(null, EventArgs.Empty);
                Assert.False(domainRan || processRan);
            }
            finally
            {
                // Resets the counters to zero and then calls both exit callbacks, so later tests
                // in the same process start from the same state.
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
            // All three flags are set so the test can see the exit path clear each of them.
            Module1.perProcessInitialized = true;
            Module1.nativeInitialized = true;
            Module1.needsNativeExit = needsNativeExit;
            Module1.__native_startup_state = __enative_startup_state.__initialized;
            Module1._atexit_m(() => processRan = true);
            try
            {
                // In both cases RunNativeExitCallback must return 0, run the registered process
                // callback and clear all three flags.
                Assert.Equal(0, Module1.RunNativeExitCallback(null));
                Assert.True(processRan);
                Assert.False(Module1.perProcessInitialized || Module1.nativeInitialized || Module1.needsNativeExit);
                // The start-up state returns to uninitialized only when needsNativeExit was set;
                // otherwise it stays initialized.
                Assert.Equal(needsNativeExit ? __enative_startup_state.__uninitialized : __enative_startup_state.__initialized, Module1.__native_startup_state);
            }
            finally
            {
                // Puts the state back to uninitialized for the case where the exit path left it
                // initialized.
                Module1.__native_startup_state = __enative_startup_state.__uninitialized;
            }
        }
    }
}
