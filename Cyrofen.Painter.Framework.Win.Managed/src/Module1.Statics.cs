using CrtImplementationDetails;
using Managed = Cyrofen.Painter.Framework.Win.Managed;

internal unsafe partial class Module1 {

    static Module1() {
        InitializeBol();
        InitializeBpr();
        InitializeBpu();
        InitializeBqc();

        InitBroCache();
        InitLayerViewCache();
        InitBtrCache();
        InitBvmCache();
        InitBwnCache();
        InitBzdCache();
        InitCakCache();
        InitCbnCache();

        InitializeColorIndicatorStatics();
        InitializeColorSwatchStatics();
        InitializeColorWheelStatics();
        InitializeComboBoxStatics();

        InitCmsField();
        InitCnnField();
        InitCpiField();
        InitCqeField();
        InitCsbField();
        InitCtuField();
        InitCvcField();

        InitializeSlotA();
        InitializeSlotB();
        InitializeSlotC();
        InitializeSlotD();
        InitializeSlotE();
        InitializeSlotF();
        InitializeSlotG();
        InitializeSlotH();
        InitializeSlotI();
        InitializeSlotJ();
        InitializeSlotK();
        InitializeSlotL();
        InitializeSlotM();

        InitializeDlsState();
        InitializeDmzState();
        InitializeDolState();
        InitializeDpwState();
        InitializeDqpState();
        InitializeDrzState();
        InitializeDtxState();

        InitializeHandleSlot01();
        InitializeHandleSlot02();
        InitializeHandleSlot03();
        InitializeHandleSlot04();
        InitializeHandleSlot05();
        InitializeHandleSlot06();
        InitializeHandleSlot07();
        InitializeHandleSlot08();
        InitializeHandleSlot09();
        InitializeHandleSlot10();
        InitializeHandleSlot11();
        InitializeHandleSlot12();
        InitializeHandleSlot13();
        InitializeHandleSlot14();
        InitializeHandleSlot15();
        InitializeHandleSlot16();
        InitializeHandleSlot17();
        InitializeHandleSlot18();
        InitializeHandleSlot19();
        InitializeHandleSlot20();
        InitializeHandleSlot21();
        InitializeHandleSlot22();
        InitializeHandleSlot23();
        InitializeHandleSlot24();
        InitializeHandleSlot25();
        InitializeHandleSlot26();
        InitializeHandleSlot27();
        InitializeHandleSlot28();
        InitializeHandleSlot29();
        InitializeHandleSlot30();
        InitializeHandleSlot31();
        InitializeHandleSlot32();
        InitializeHandleSlot33();
    }

    #region The App

    internal static Managed.ObjectContainer* AppContainer;

    #endregion

    #region Static ids (CreateStaticId)

    internal static int BolId;
    internal static int BprId;
    internal static int BpuId;
    internal static int BqcId;

    #endregion

    #region Static caches (CreateStaticId)

    internal static int bro;
    internal static int bsq;
    internal static int btr;
    internal static int bvm;
    internal static int bwn;
    internal static int bzd;
    internal static int cak;
    internal static int cbn;
    internal static int cms;
    internal static int cnn;
    internal static int cpi;
    internal static int cqe;
    internal static int csb;
    internal static int ctu;
    internal static int cvc;

    #endregion

    #region Statics states (CreateStaticsState)

    internal static int colorIndicatorStatics;
    internal static int colorSwatchStatics;
    internal static int colorWheelStatics;
    internal static int comboBoxStatics;

    #endregion

    #region Slots (CreateSlot)

    internal static int slotA;
    internal static int slotB;
    internal static int slotC;
    internal static int slotD;
    internal static int slotE;
    internal static int slotF;
    internal static int slotG;
    internal static int slotH;
    internal static int slotI;
    internal static int slotJ;
    internal static int slotK;
    internal static int slotL;
    internal static int slotM;

    #endregion

    #region Module states (CreateModuleStateToken)

    internal static int dlsState;
    internal static int dmzState;
    internal static int dolState;
    internal static int dpwState;
    internal static int dqpState;
    internal static int drzState;
    internal static int dtxState;

    #endregion

    #region Handle ids (CreateHandleId)

    internal static int um;
    internal static int afk;
    internal static int aiu;
    internal static int ale;
    internal static int alo;
    internal static int amo;
    internal static int aps;
    internal static int arl;
    internal static int auv;
    internal static int ayc;
    internal static int bcn;
    internal static int bgc;
    internal static int bjm;
    internal static int ble;
    internal static int bol;
    internal static int bqe;
    internal static int bvs;
    internal static int bzx;
    internal static int cde;
    internal static int cib;
    internal static int cjw;
    internal static int clp;
    internal static int cmm;
    internal static int cqj;
    internal static int cuj;
    internal static int cxz;
    internal static int ddc;
    internal static int dhb;
    internal static int dld;
    internal static int dmd;
    internal static int dnn;
    internal static int dqt;
    internal static int dtx;

    #endregion

    #region Start-up and exit state of the C++ runtime

    // uint.MaxValue: no DllMain / vcclrit reason has been set yet.
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state = __enative_startup_state.__uninitialized;

    internal static bool perProcessInitialized;
    internal static bool nativeInitialized;
    internal static bool needsNativeExit;
    internal static bool defaultDomainReady;
    internal static bool exitPending;
    internal static int exitCounter;
    internal static int exitSlot;
    internal static int activeModuleCount;

    internal static Progress.State progressStateUn = Progress.State.NotStarted;
    internal static Progress.State progressStateI = Progress.State.NotStarted;
    internal static Progress.State progressStateQ = Progress.State.NotStarted;
    internal static Progress.State progressStateD = Progress.State.NotStarted;

    #endregion
}
