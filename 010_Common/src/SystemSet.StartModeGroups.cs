using System.Collections.Generic;

namespace Common
{
    public partial class SystemSet
    {
        // The start-mode groups the programs branch on. Each group is the set of start modes its
        // comment names, worked out from the modes' names (a customer's or project's modes carry
        // its name) and, where a caller makes it plain, from the callers: a mode a caller tests
        // beside a group ("IsX(m) || m == Y") is not in it, one it excepts from a group
        // ("IsX(m) && m != Y", "!IsX(m) || m == Y") is.

        private static HashSet<StartMode> Modes(params StartMode[] modes)
        {
            return new HashSet<StartMode>(modes);
        }

        /// <summary>
        /// The QH project: the modes whose names carry QH (as a word or after a lower-case letter/digit), without its manual modes.
        /// </summary>
        private static readonly HashSet<StartMode> _QHAutoProjectModes = Modes(
            StartMode.CAPACITY_QH, StartMode.CAPACITY_QH_P, StartMode.Curve_QHAutoCap, StartMode.Curve_QHAutoForm, StartMode.Curve_QHSYCap,
            StartMode.FORMAT_QH_P, StartMode.KDLYHZF_270_245_QH, StartMode.MM352C_QHSYForm, StartMode.MM352C_QHSY_Cap, StartMode.MM352C_QH_Auto_Cap,
            StartMode.MM352C_QH_Auto_Form, StartMode.Manjusaka_QH_YunXP, StartMode.Merry_QH_Caifen_MBA1100, StartMode.Merry_QH_DCIR, StartMode.Merry_QH_Laohua_YD,
            StartMode.NEGAPRESSCALI_QH, StartMode.QH, StartMode.QH3PT, StartMode.QH6PT2, StartMode.QH6_2,
            StartMode.QHAUTOLINE, StartMode.QHAllProject, StartMode.QHAutoMode, StartMode.QHAutoMode740, StartMode.QHCombAir,
            StartMode.QHDispatch, StartMode.QHDispatchFlexible, StartMode.QHMerryBurnIn, StartMode.QHMerryBurnInPackMain, StartMode.QHMerryBurnIn_Cap,
            StartMode.QHMerryBurnIn_Capa, StartMode.QHMerryCapa_Step, StartMode.QHMerryOCVPackMain, StartMode.QHMerryOCV_Capa, StartMode.QHSY_11CH_Auto,
            StartMode.QH_DLMini, StartMode.QH_Form, StartMode.QH_PACK, StartMode.QH_SIWAN, StartMode.QH_SuperLY,
            StartMode.QhNormalHXBTS, StartMode.QhSyProj, StartMode.QhchgClient, StartMode.START_MODE_QH_AUTO_CAP, StartMode.START_MODE_QH_AUTO_DCT,
            StartMode.START_MODE_QH_AUTO_FORM, StartMode.START_MODE_QH_SY_FORM, StartMode.XJ_QHPoint, StartMode.formation_capacity_QH_no_dcr
        );

        public static bool IsQHAutoProject(StartMode mode)
        {
            return _QHAutoProjectModes.Contains(mode);
        }

        /// <summary>
        /// The QH project's SY modes: QH modes whose names also carry SY.
        /// </summary>
        private static readonly HashSet<StartMode> _QHAutoProject_SYModes = Modes(
            StartMode.Curve_QHSYCap, StartMode.MM352C_QHSYForm, StartMode.MM352C_QHSY_Cap, StartMode.QHSY_11CH_Auto, StartMode.QhSyProj,
            StartMode.START_MODE_QH_SY_FORM
        );

        public static bool IsQHAutoProject_SY(StartMode mode)
        {
            return _QHAutoProject_SYModes.Contains(mode);
        }

        /// <summary>
        /// The QH project's capacity modes: QH modes whose names also carry Cap/CAPACITY.
        /// </summary>
        private static readonly HashSet<StartMode> _QHAutoProject_CapModes = Modes(
            StartMode.CAPACITY_QH, StartMode.CAPACITY_QH_P, StartMode.Curve_QHAutoCap, StartMode.Curve_QHSYCap, StartMode.MM352C_QHSY_Cap,
            StartMode.MM352C_QH_Auto_Cap, StartMode.QHMerryBurnIn_Cap, StartMode.QHMerryBurnIn_Capa, StartMode.QHMerryCapa_Step, StartMode.QHMerryOCV_Capa,
            StartMode.START_MODE_QH_AUTO_CAP, StartMode.formation_capacity_QH_no_dcr
        );

        public static bool IsQHAutoProject_Cap(StartMode mode)
        {
            return _QHAutoProject_CapModes.Contains(mode);
        }

        /// <summary>
        /// The L52 project: the modes whose names carry L52.
        /// </summary>
        private static readonly HashSet<StartMode> _L52AutoProjectModes = Modes(
            StartMode.L52, StartMode.L52Color, StartMode.L52HSWPValue, StartMode.L52Value, StartMode.L52_Cap,
            StartMode.L52_Form, StartMode.L52_HEIGHT_TEST, StartMode.MM352_L52_Cap, StartMode.MM352_L52_Form, StartMode.Normal_L52,
            StartMode.START_MODE_L52_Cap, StartMode.START_MODE_L52_Form, StartMode.Start_L52_BEV_Single, StartMode.TSC_L52, StartMode.formation_dcr_L52,
            StartMode.capacity_L52
        );

        public static bool IsL52AutoProject(StartMode mode)
        {
            return _L52AutoProjectModes.Contains(mode);
        }

        /// <summary>
        /// The C2 project: the modes whose names carry C2 as a word (not C21, C22 ...).
        /// </summary>
        private static readonly HashSet<StartMode> _C2AutoProjectModes = Modes(
            StartMode.C2_Cap, StartMode.C2_Form, StartMode.C2_General, StartMode.C2celltest, StartMode.C2终检80PPM_16789机台1,
            StartMode.C2终检80PPM_16789机台2, StartMode.C2量产16789测试机台1, StartMode.MM352C_C2_Cap, StartMode.MM352C_C2_Common, StartMode.MM352C_C2_Form,
            StartMode.START_MODE_C2_Cap, StartMode.START_MODE_C2_Form, StartMode.Start_C2
        );

        public static bool IsC2AutoProject(StartMode mode)
        {
            return _C2AutoProjectModes.Contains(mode);
        }

        /// <summary>
        /// The LY3 (3PT) project: the modes whose names carry LY3 in any case.
        /// </summary>
        private static readonly HashSet<StartMode> _LY3PtProjModes = Modes(
            StartMode.Foster_LY3, StartMode.LY3, StartMode.LY3PT, StartMode.LY3PreformOCV, StartMode.Ly3PtBc,
            StartMode.Ly3PtStd, StartMode.MeLY3PT, StartMode.ALY3
        );

        public static bool IsLY3PtProj(StartMode mode)
        {
            return _LY3PtProjModes.Contains(mode);
        }

        /// <summary>
        /// The WX customer: the modes whose names carry WX in any case.
        /// </summary>
        private static readonly HashSet<StartMode> _WXModes = Modes(
            StartMode.CurveWXDcir, StartMode.CurveWXHanCap, StartMode.CurveWXHanForm, StartMode.CurveWXJTCap, StartMode.CurveWXJTForm,
            StartMode.MM352C_0_17_Sys_WXDcir, StartMode.MM352C_WX_Han_Cap, StartMode.MM352C_WX_Han_Form, StartMode.MM352C_WX_JT_Cap, StartMode.MM352C_WX_JT_Form,
            StartMode.MM352_WX_DCIR_1CH, StartMode.MM352_WX_JT_DCIR, StartMode.Start_WX, StartMode.Start_WX_FDXWD112, StartMode.WX,
            StartMode.WX127, StartMode.WXOffline, StartMode.WXRformAutoLine, StartMode.WXV5, StartMode.WXVformAutoLine,
            StartMode.WX_BB50Geli, StartMode.WX_DCIR_112, StartMode.WX_DCIR_1Ch, StartMode.WX_JT_DCIR, StartMode.formation_capacity_Wx_1_CH_PIEF,
            StartMode.wx_GuiYangSecJst, StartMode.WX310, StartMode.WX_DCR_1CH
        );

        public static bool IsWX(StartMode mode)
        {
            return _WXModes.Contains(mode);
        }

        /// <summary>
        /// The FTW customer: the modes whose names carry FTW/Ftw (not the FTW inside SOFTWARE).
        /// The callers keep out: FtwFlow.
        /// </summary>
        private static readonly HashSet<StartMode> _FTWModes = Modes(
            StartMode.ArmFtwicCapIr, StartMode.BTSFTWCheck, StartMode.CurveFTW, StartMode.CurveFTWCap, StartMode.CurveFTWSOC,
            StartMode.FTW, StartMode.FTW4F, StartMode.FTW768, StartMode.FTWENREN, StartMode.FTWJGBZDC,
            StartMode.FTWJJ, StartMode.FormationFtwMode, StartMode.FtwFlowForm, StartMode.MM352C_9_FTW, StartMode.MM352C_9_FTWCap,
            StartMode.MM352C_9_FTWSOC, StartMode.MergeMode_2019929_FTWPCBA, StartMode.Normal_FTW, StartMode.Start_FTW, StartMode.Start_FTW_JSJ_L31,
            StartMode.Start_FTW_XWD112, StartMode.Start_FTW_YWD, StartMode.UIVFTWValue, StartMode.eFTWMTW_5, StartMode.eFTWTypeFour,
            StartMode.eFTWTypeThree, StartMode.eHeatPipe2FTW, StartMode.eHeatPipeFTW, StartMode.formation_capacity_FTW, StartMode.formation_capacity_FTW_NO_RTN,
            StartMode.formation_capacity_FTW_SOC, StartMode.formation_capacity_FTW_cap, StartMode.FTWLogistics, StartMode.FTW_1XGS, StartMode.FTW_Form,
            StartMode.PtFtw, StartMode.StartDcrWithFtw, StartMode.StartFTW, StartMode.StartFTWDinner, StartMode.StartFTWDinner1,
            StartMode.StartFTWLYH, StartMode.StartFTWModbus10PPM, StartMode.圆柱FTW无线, StartMode.圆柱FTW有线
        );

        public static bool IsFTW(StartMode mode)
        {
            return _FTWModes.Contains(mode);
        }

        /// <summary>
        /// The TJ space project: the modes whose names carry TJ_Space (its Style variants are checked beside it by the callers).
        /// </summary>
        private static readonly HashSet<StartMode> _TJ_SpaceModes = Modes(
            StartMode.MM352_TJ_Space, StartMode.MM352_TJ_Space_DCR, StartMode.TJ_Space, StartMode.TJ_Space_DCR, StartMode.TJ_Space_HPPC
        );

        public static bool IsTJ_Space(StartMode mode)
        {
            return _TJ_SpaceModes.Contains(mode);
        }

        /// <summary>
        /// The Aldetor customer: the modes whose names carry Aldetor in any case.
        /// The callers add: Project53, Project67.
        /// </summary>
        private static readonly HashSet<StartMode> _ALDETORModes = Modes(
            StartMode.AldetorBc, StartMode.AldetorStd, StartMode.AldetorMesMoreLine3Pt, StartMode.Project53, StartMode.Project67
        );

        public static bool IsALDETOR(StartMode mode)
        {
            return _ALDETORModes.Contains(mode);
        }

        /// <summary>
        /// The ATL customer: the modes whose names carry ATL/Atl as a word (not CATL).
        /// The callers add: TwoShelfAllCapTest.
        /// </summary>
        private static readonly HashSet<StartMode> _AtlModes = Modes(
            StartMode.ATL, StartMode.ATLBTSDrv, StartMode.ATL_Calibration, StartMode.ATL_DCIR拣选, StartMode.ATL_HX4,
            StartMode.ATL_HX4_DCR, StartMode.ATL_LINE, StartMode.ATL_化成, StartMode.ATL_叠片C2拣选, StartMode.ATL_无夹具C2,
            StartMode.ATL_无夹具C2拣选, StartMode.N2_ATL, StartMode.N2_ATL_YS, StartMode.TwoShelfAllCapTest
        );

        public static bool IsAtl(StartMode mode)
        {
            return _AtlModes.Contains(mode);
        }

        /// <summary>
        /// The M2 line: the modes whose names carry M2 as a word (not PPM2 ...).
        /// The callers keep out: LY_Auto_M2.
        /// </summary>
        private static readonly HashSet<StartMode> _M2Modes = Modes(
            StartMode.CurveM2, StartMode.CurveM2Cap, StartMode.CurveM2DCR, StartMode.Start_IV_M2_DynamicQC, StartMode.Start_IV_M2_L31,
            StartMode.Start_IV_M2_L31FT_BUG12, StartMode.Start_M2_LS, StartMode.Start_M2_LS_TWOCCD
        );

        public static bool IsM2(StartMode mode)
        {
            return _M2Modes.Contains(mode);
        }

        /// <summary>
        /// The 10PPM line: the modes whose names carry 10PPM in any case.
        /// </summary>
        private static readonly HashSet<StartMode> _10PPMModes = Modes(
            StartMode.CAN10PPM, StartMode.CATL_10PPM, StartMode.EcoPower10PPM1, StartMode.EcoPower10PPM2, StartMode.EcoPower10PPM3,
            StartMode.HSR10PPM, StartMode.LY_SM_10Ppm, StartMode.START_MODE_10PPM_DCR_SOC, StartMode.START_MODE_10PPM_DCR_SOC_DCT, StartMode.START_MODE_10PPM_FORMATION_CAP,
            StartMode.START_MODE_10PPM_FORMATION_CAP_DCT, StartMode.START_MODE_10PPM_SOC, StartMode.START_MODE_10PPM_SOC_DCT, StartMode.Start_10PPM_DRY_CELL_6LAY, StartMode.Start_10PPM_DRY_CELL_6LAY_AFT,
            StartMode.TALRANIX10PPM, StartMode.深圳研发华德威10PPM快充内阻, StartMode.Cool10ppm, StartMode.JY2021Export10PPMLogistics, StartMode.Start10PPMEE,
            StartMode.StartFTWModbus10PPM
        );

        public static bool Is10PPM(StartMode mode)
        {
            return _10PPMModes.Contains(mode);
        }

        /// <summary>
        /// The 10PPM logistics line: the 10PPM modes whose names also carry Logistic (no mode does yet).
        /// </summary>
        private static readonly HashSet<StartMode> _10PPMLogisticsModes = Modes(
            StartMode.JY2021Export10PPMLogistics
        );

        public static bool Is10PPMLogistics(StartMode mode)
        {
            return _10PPMLogisticsModes.Contains(mode);
        }

        /// <summary>
        /// The Quavilor customer: the modes whose names carry Quavilor in any case.
        /// </summary>
        private static readonly HashSet<StartMode> _QuavilorModes = Modes(
            StartMode.PQQuavilor, StartMode.QUAVILOR_MODE, StartMode.Quavilor, StartMode.QuavilorMES
        );

        public static bool IsQuavilor(StartMode mode)
        {
            return _QuavilorModes.Contains(mode);
        }

        /// <summary>
        /// The Telletia customer: the modes whose names carry Telletia in any case.
        /// </summary>
        private static readonly HashSet<StartMode> _TelletiaModes = Modes(
            StartMode.A99TelletiaBmsV04Store, StartMode.TelletiaBmsQinghuBMSS02
        );

        public static bool IsTelletia(StartMode mode)
        {
            return _TelletiaModes.Contains(mode);
        }

        /// <summary>
        /// The CATL customer: the modes whose names carry CATL.
        /// The callers add: FTS, TServer2DigitalBat.
        /// </summary>
        private static readonly HashSet<StartMode> _CATLModes = Modes(
            StartMode.CATLGroup, StartMode.CATLGroupBIS, StartMode.CATLHFD_Form, StartMode.CATLHFD_SingleCell, StartMode.CATL_10PPM,
            StartMode.CATLDCIR, StartMode.FTS, StartMode.TServer2DigitalBat
        );

        public static bool IsCATL(StartMode mode)
        {
            return _CATLModes.Contains(mode);
        }

        /// <summary>
        /// The Plus auto line (its own window, MiniCellPlus): the modes whose names end in Plus, and
        /// the CG mode, the one the Plus window builds its executor for.
        /// </summary>
        private static readonly HashSet<StartMode> _PlusModes = Modes(
            StartMode.MiniCellPlus, StartMode.ThreePTPlus, StartMode.HpCgModeValue
        );

        public static bool IsPlus(StartMode mode)
        {
            return _PlusModes.Contains(mode);
        }

        /// <summary>
        /// The BIS project: the modes whose names carry BIS/Bis.
        /// </summary>
        private static readonly HashSet<StartMode> _BisProjModes = Modes(
            StartMode.BIS, StartMode.BISMaxPower1_9G, StartMode.BISTEST, StartMode.BISTestChl, StartMode.BIS内阻_充电两遍,
            StartMode.BisCharging, StartMode.CATLGroupBIS, StartMode.WLBIS
        );

        public static bool IsBisProj(StartMode mode)
        {
            return _BisProjModes.Contains(mode);
        }

        /// <summary>
        /// The needle-bed modes: the modes whose names carry NeedleBed (no mode does yet).
        /// No start mode carries that name yet, so the group holds none.
        /// </summary>
        private static readonly HashSet<StartMode> _NeedleBedModes = Modes(
        );

        public static bool IsNeedleBed(StartMode mode)
        {
            return _NeedleBedModes.Contains(mode);
        }

        /// <summary>
        /// The iFactory project: the modes whose names carry iFactory (no mode does yet).
        /// No start mode carries that name yet, so the group holds none.
        /// </summary>
        private static readonly HashSet<StartMode> _IfactoryProjModes = Modes(
        );

        public static bool IsIfactoryProj(StartMode mode)
        {
            return _IfactoryProjModes.Contains(mode);
        }

        /// <summary>
        /// The modes that take the test result from the C MES: no mode's name carries CMes; its callers
        /// except OffLine21CAP and the QH, L52 and C2 auto projects from it ("IsCMesResult(m) &&
        /// m != OffLine21CAP && !IsQHAutoProject(m) ...", "CMes modes other than the auto projects"), so
        /// those are in it.
        /// </summary>
        private static readonly HashSet<StartMode> _CMesResultModes = Modes(
            StartMode.OffLine21CAP
        );

        public static bool IsCMesResult(StartMode mode)
        {
            return _CMesResultModes.Contains(mode) || IsQHAutoProject(mode) || IsL52AutoProject(mode) || IsC2AutoProject(mode);
        }

        /// <summary>
        /// The modes that export to a database: the modes whose names carry DataBase (no mode does yet).
        /// No start mode carries that name yet, so the group holds none.
        /// </summary>
        private static readonly HashSet<StartMode> _DataBaseProjModes = Modes(
        );

        public static bool IsDataBaseProj(StartMode mode)
        {
            return _DataBaseProjModes.Contains(mode);
        }

        /// <summary>
        /// The auto lines that configure channels by whole fixture: the modes whose names carry WholeFixture (no mode does yet).
        /// No start mode carries that name yet, so the group holds none.
        /// </summary>
        private static readonly HashSet<StartMode> _AutoLineChlConfigWholeFixtureModes = Modes(
        );

        public static bool IsAutoLineChlConfigWholeFixture(StartMode mode)
        {
            return _AutoLineChlConfigWholeFixtureModes.Contains(mode);
        }

        /// <summary>
        /// Capacity (grading) modes: the modes whose names carry Cap in any case.
        /// </summary>
        private static readonly HashSet<StartMode> _CapModes = Modes(
            StartMode.AHLS_Shell_Cap, StartMode.AHLS_Soft_Cap, StartMode.AgeingCapReproduction, StartMode.ArmFtwicCapIr, StartMode.BATTERY_ENERGY_PACK_CAPACITY_IR,
            StartMode.BATTERY_MINCELL_100A_CAPACITY, StartMode.BATTERY_MINCELL_10A_CAPACITY, StartMode.BATTERY_MINCELL_10A_CAPACITY_GROUP, StartMode.BATTERY_MINCELL_10A_CAPACITY_N2, StartMode.BATTERY_MINCELL_COMPLEX_CAPACITY,
            StartMode.BATTERY_MINCELL_GBT_CAPACITY, StartMode.BATTERY_POWERTEST_CAPACITY, StartMode.BATTERY_STACK_CAPACITY, StartMode.C2_Cap, StartMode.CAPACITY,
            StartMode.CAPACITY_INTERNAL_RESISTOR, StartMode.CAPACITY_PX_4, StartMode.CAPACITY_QH, StartMode.CAPACITY_QH_Manual, StartMode.CAPACITY_QH_P,
            StartMode.Cap, StartMode.CapAndM0AndACIVAndDCIVCapComplete, StartMode.CapAndM0CapAndResisCap, StartMode.CapAndM0CapAndResisCapComplete, StartMode.CapCh,
            StartMode.Capacity, StartMode.CapacityAging, StartMode.CapacityDistribution180Mode, StartMode.CapacityForm, StartMode.Capacity_AHLS_Shell,
            StartMode.Capacity_AHLS_Soft, StartMode.Capacity_JMYW, StartMode.Capacity_MTW_5_10, StartMode.Capacity_Minicell_MTW, StartMode.Curve10MMMCap,
            StartMode.Curve3PTCap, StartMode.CurveFTWCap, StartMode.CurveM2Cap, StartMode.CurveWXHanCap, StartMode.CurveWXJTCap,
            StartMode.Curve_QHAutoCap, StartMode.Curve_QHManualCap, StartMode.Curve_QHSYCap, StartMode.DCR_capacity_2_6_M_midsort, StartMode.DualCapacity,
            StartMode.ESS_MINCELL_CAPACITY, StartMode.FIXEDTRAYCAPACITY, StartMode.FirstTestWithFullCap, StartMode.Fixed_Capacity_Machine, StartMode.FormationCapacity,
            StartMode.Formation_CapacityJMYW_V1, StartMode.GYS49_L8_CAP, StartMode.HighCapacity, StartMode.HuSheng_OKCap_Double, StartMode.KX_Cap,
            StartMode.L52_Cap, StartMode.LTT_Capacity, StartMode.LY_Capacity_3PT, StartMode.LY_Capacity_TSC, StartMode.MM352AuCap,
            StartMode.MM352C_3PT_02Cap, StartMode.MM352C_9_FTWCap, StartMode.MM352C_BYD_Cap, StartMode.MM352C_C2_Cap, StartMode.MM352C_QHSY_Cap,
            StartMode.MM352C_QH_Auto_Cap, StartMode.MM352C_QH_Manual_Cap, StartMode.MM352C_WX_Han_Cap, StartMode.MM352C_WX_JT_Cap, StartMode.MM352_10Cap,
            StartMode.MM352_AHLS_Shell_Cap, StartMode.MM352_AHLS_Soft_Cap, StartMode.MM352_CAPI, StartMode.MM352_KX_Cap, StartMode.MM352_L52_Cap,
            StartMode.MergeMode_20191222MergeCAP, StartMode.MerryCapacity, StartMode.MerryCapacity4, StartMode.MerryCapacityDCR, StartMode.MgrPackBKCapacity,
            StartMode.NBC_SUPERCAPACITANCE, StartMode.NewCapDcrSoc, StartMode.PIECapacitySorting_MAX, StartMode.PRIRALOR_Cap, StartMode.QHMerryBurnIn_Cap,
            StartMode.QHMerryBurnIn_Capa, StartMode.QHMerryCapa_Step, StartMode.QHMerryOCV_Capa, StartMode.RSFTestWithFullCap, StartMode.RSFTestWithFullCapBackup,
            StartMode.RepeatCapacity, StartMode.SPQHMerryBurnIn_Capa, StartMode.SPQHMerryBurnIn_Capa_Cap, StartMode.START_MODE_10PPM_FORMATION_CAP, StartMode.START_MODE_10PPM_FORMATION_CAP_DCT,
            StartMode.START_MODE_3PT_Cap, StartMode.START_MODE_BYD_FLIPPED_CAP, StartMode.START_MODE_C2_Cap, StartMode.START_MODE_CT_HLSCAP, StartMode.START_MODE_CT_HLSSOFTGOCAP,
            StartMode.START_MODE_L52_Cap, StartMode.START_MODE_METAWARE_ICT_CAPACITY, StartMode.START_MODE_ML_ONCAP, StartMode.START_MODE_MTW_XJ_CAP, StartMode.START_MODE_QH_AUTO_CAP,
            StartMode.START_MODE_QH_MANUAL_CAP, StartMode.SUPERCAPACITOR_CHARGE_DISCHARGE_PULSE_10S_TEST, StartMode.SUPERCAPACITOR_CHARGE_DISCHARGE_PULSE_1S_TEST, StartMode.SUPERCAPACITOR_CHARGE_DISCHARGE_TEST, StartMode.SUPERCAPACITOR_CONSTANT_POWER_CHARGE_DISCHARGE_TEST,
            StartMode.SUPERCAPACITOR_DETECT_100A, StartMode.SUPERCAPACITOR_ESR, StartMode.SUPERCAPACITOR_ESR_ACIR, StartMode.SUPERCAPACITOR_INTERNAL_RESISTANCE_DETECTION, StartMode.SUPERCAPACITOR_LEAKAGE_CURRENT_DETECTION,
            StartMode.SUPERCAPACITOR_START_DETECTION, StartMode.SoftCap, StartMode.SpaceCapacity, StartMode.SupCap, StartMode.T_Cell_Capacity,
            StartMode.WuJiangWcap, StartMode.XJ_Cap, StartMode.YouYanBcap, StartMode.capacity_DCIR_112CH, StartMode.capacity_DCR_8CH,
            StartMode.capacity_KB, StartMode.capacity_PX, StartMode.capacity_VA, StartMode.capacity_XWD, StartMode.formation_capacity_1_6,
            StartMode.formation_capacity_1_6_STF, StartMode.formation_capacity_3PT, StartMode.formation_capacity_DCR_8CH, StartMode.formation_capacity_FTW, StartMode.formation_capacity_FTW_NO_RTN,
            StartMode.formation_capacity_FTW_SOC, StartMode.formation_capacity_FTW_cap, StartMode.formation_capacity_HX_DCR, StartMode.formation_capacity_JQ_DCIR, StartMode.formation_capacity_PIEF_2_6,
            StartMode.formation_capacity_QH_no_dcr, StartMode.formation_capacity_STF, StartMode.formation_capacity_VA, StartMode.formation_capacity_Wanxiang_PIEF, StartMode.formation_capacity_Wx_1_CH_PIEF,
            StartMode.formation_capacity_XJT_DCIR, StartMode.formation_dcr_capacity_1_6, StartMode.formation_dcr_capacity_2_6_m_midsort, StartMode.formation_dcr_capacity_max_2_6, StartMode.CAPACITYLOWLEAK6_1,
            StartMode.CAPACITYLOWLEAKSECONDTIME, StartMode.CAPACITY_SecondaryBatt_TTF, StartMode.CapaTest, StartMode.MA_MB_CAP_SP, StartMode.OffLine21CAP,
            StartMode.PackCapMini, StartMode.PackCapMini_1, StartMode.PowerAndCap, StartMode.PowerAndCap_ONLY, StartMode.RealCapacity,
            StartMode.RealTemp_ACIR_CAP, StartMode.RealTemp_Capa2, StartMode.SortingCapMonitoring, StartMode.TwoShelfAllCapTest, StartMode.capacity_L52
        );

        public static bool IsCap(StartMode mode)
        {
            return _CapModes.Contains(mode);
        }

        /// <summary>
        /// Formation modes: the modes whose names carry Form in any case (Formation, Format ...).
        /// </summary>
        private static readonly HashSet<StartMode> _FormModes = Modes(
            StartMode.AHLS_Shell_Form, StartMode.AHLS_Soft_Form, StartMode.C2_Form, StartMode.CATLHFD_Form, StartMode.CW_Formation,
            StartMode.CW_Formation_Ageing, StartMode.CW_Formation_Ageing_30HQ, StartMode.CW_Formation_N20, StartMode.CapacityForm, StartMode.CathodeFormation,
            StartMode.Curve10MMMForm, StartMode.Curve3PTForm, StartMode.CurveWXHanForm, StartMode.CurveWXJTForm, StartMode.Curve_QHAutoForm,
            StartMode.FORMAT_DALRONO_DCR, StartMode.FORMAT_QH_P, StartMode.FormHC, StartMode.FormHC22Bottom, StartMode.FormHCEx,
            StartMode.Format_3PT, StartMode.Format_ATMH_Shell_BZ, StartMode.Format_ATMH_Shell_BZ_LESS, StartMode.Format_ATMH_Shell_Small, StartMode.Format_ATMH_Shell_Small_Internal,
            StartMode.Format_ATMH_Shell_Small_Test, StartMode.Format_ATMH_Shell_Test_unload, StartMode.Formation, StartMode.FormationCapacity, StartMode.FormationFtwMode,
            StartMode.FormationLoad, StartMode.FormationPolar, StartMode.Formation_AHLS_Shell, StartMode.Formation_AHLS_Soft, StartMode.Formation_AHLS_Soft_Small,
            StartMode.Formation_CapacityJMYW_V1, StartMode.Formation_JMYW, StartMode.FtwFlowForm, StartMode.GConstantTempFormation, StartMode.HZ_MG87_FormatBin,
            StartMode.KX_Form, StartMode.L52_Form, StartMode.LY3PreformOCV, StartMode.LibraryFormation, StartMode.Low_temperature_formation,
            StartMode.MM352C_3PT_02Form, StartMode.MM352C_BYD_Form, StartMode.MM352C_C2_Form, StartMode.MM352C_QHSYForm, StartMode.MM352C_QH_Auto_Form,
            StartMode.MM352C_WX_Han_Form, StartMode.MM352C_WX_JT_Form, StartMode.MM352_AHLS_Shell_Form, StartMode.MM352_AHLS_Soft_Form, StartMode.MM352_L52_Form,
            StartMode.MM352_MSGN_Form, StartMode.MTWFormationMode, StartMode.MTWFormationMode2, StartMode.MiniCellFormation, StartMode.Miniformule,
            StartMode.NingDe_Form, StartMode.NorveLioDongHu_Form, StartMode.NorveLioWeiLan_Form, StartMode.PrineNoYiWei_Form, StartMode.PrineNo_Form,
            StartMode.Priralor8ChFormation, StartMode.Push_forming_storage, StartMode.QH_Form, StartMode.QuaveRo_Form, StartMode.RallaRel_Form,
            StartMode.START_MODE_10PPM_FORMATION_CAP, StartMode.START_MODE_10PPM_FORMATION_CAP_DCT, StartMode.START_MODE_3PT_Form, StartMode.START_MODE_BYD_FLIPPED_FORM, StartMode.START_MODE_C2_Form,
            StartMode.START_MODE_KX_FORM, StartMode.START_MODE_L52_Form, StartMode.START_MODE_QH_AUTO_FORM, StartMode.START_MODE_QH_SY_FORM, StartMode.STF_Form,
            StartMode.STF_FormV2, StartMode.STF_FormV4, StartMode.SZPower_Form, StartMode.StartMode_DFDForming, StartMode.TFE_Form,
            StartMode.TJduan_ImperfectDivisionOfArea_Form, StartMode.WXRformAutoLine, StartMode.WXVformAutoLine, StartMode.YG_Form, StartMode.formation_capacity_1_6,
            StartMode.formation_capacity_1_6_STF, StartMode.formation_capacity_3PT, StartMode.formation_capacity_DCR_8CH, StartMode.formation_capacity_FTW, StartMode.formation_capacity_FTW_NO_RTN,
            StartMode.formation_capacity_FTW_SOC, StartMode.formation_capacity_FTW_cap, StartMode.formation_capacity_HX_DCR, StartMode.formation_capacity_JQ_DCIR, StartMode.formation_capacity_PIEF_2_6,
            StartMode.formation_capacity_QH_no_dcr, StartMode.formation_capacity_STF, StartMode.formation_capacity_VA, StartMode.formation_capacity_Wanxiang_PIEF, StartMode.formation_capacity_Wx_1_CH_PIEF,
            StartMode.formation_capacity_XJT_DCIR, StartMode.formation_dcr_L52, StartMode.formation_dcr_capacity_1_6, StartMode.formation_dcr_capacity_2_6_m_midsort, StartMode.formation_dcr_capacity_max_2_6,
            StartMode.logistique_Form, StartMode.FORMAT_SecondaryBatt_TTF, StartMode.FTW_Form, StartMode.Format_ATMH_Shell_NCH_SPACE, StartMode.Format_CC1200_MTW_5_10,
            StartMode.Format_GLST_DCIR, StartMode.Format_HZHP, StartMode.MELVOFEN112FormationFt, StartMode.MELVOFEN112FormationInfrigFt, StartMode.MELVOFEN112FormationMesInfrig,
            StartMode.MELVOFEN_Form, StartMode.MTW_Form, StartMode.N2_TEN_PPM_Form, StartMode.TEN_PPM_Form, StartMode.cyrira_form,
            StartMode.formand123, StartMode.formation_23
        );

        public static bool IsForm(StartMode mode)
        {
            return _FormModes.Contains(mode);
        }

        /// <summary>
        /// DCR modes: the modes whose names carry DCR in any case.
        /// </summary>
        private static readonly HashSet<StartMode> _DCRModes = Modes(
            StartMode.ATL_HX4_DCR, StartMode.Curve10MMMDCR, StartMode.Curve10MMMDCRSOC, StartMode.Curve10MMMDCRSOCAuto, StartMode.Curve10MMMDCRSOCAutoSub,
            StartMode.CurveJNDCR, StartMode.CurveM2DCR, StartMode.CurvePriralorDcr256ch, StartMode.CurvePriralorDcr8ch, StartMode.CurveXwdDcr256ch,
            StartMode.DCR, StartMode.DCRSOC, StartMode.DCR_capacity_2_6_M_midsort, StartMode.DalberoDCR, StartMode.Dcr,
            StartMode.DcrWithTemp, StartMode.Dfd_DCR_2Ch, StartMode.FORMAT_DALRONO_DCR, StartMode.GLST_DCR, StartMode.HX4_DCR,
            StartMode.JNDcr, StartMode.MELVOFEN112DCRJudgment, StartMode.MM352AuDCR, StartMode.MM352C_0_13_Sys_BydDcr8ch, StartMode.MM352C_0_14_Sys_BydDcr256ch,
            StartMode.MM352C_0_15_Sys_XwdDcr256ch, StartMode.MM352C_JNDCR, StartMode.MM352C_JQ_DCR, StartMode.MM352_10DCR, StartMode.MM352_10MDCRSOCAuto,
            StartMode.MM352_10MDCRSOCAutoSub, StartMode.MM352_DalronoDcr256ch, StartMode.MM352_DfdDcr2ch, StartMode.MM352_HX4_DCR, StartMode.MM352_TJ_Space_DCR,
            StartMode.MerryCapacityDCR, StartMode.Mini08C_DCR, StartMode.NewCapDcrSoc, StartMode.START_MODE_10PPM_DCR_SOC, StartMode.START_MODE_10PPM_DCR_SOC_DCT,
            StartMode.START_MODE_DFD_DDCR, StartMode.START_MODE_JND_DCR, StartMode.START_MODE_XJJS_MINICELL352_DCR, StartMode.START_MODE_XJTN_MINICELL352_DCR, StartMode.SUZHOUDCR,
            StartMode.TJ_Space_DCR, StartMode.capacity_DCR_8CH, StartMode.formation_capacity_DCR_8CH, StartMode.formation_capacity_HX_DCR, StartMode.formation_capacity_QH_no_dcr,
            StartMode.formation_dcr_L52, StartMode.formation_dcr_capacity_1_6, StartMode.formation_dcr_capacity_2_6_m_midsort, StartMode.formation_dcr_capacity_max_2_6, StartMode.修磨DCR,
            StartMode.修磨DCRIR, StartMode.正极DCR, StartMode.DCRMonitorCameFilm, StartMode.FhtDischargePriDCR, StartMode.JN_DCR,
            StartMode.MELVOFEN112DCRJudgment2, StartMode.StartDcrWithFtw, StartMode.WX_DCR_1CH, StartMode.XwdDcr
        );

        public static bool IsDCR(StartMode mode)
        {
            return _DCRModes.Contains(mode);
        }

        /// <summary>
        /// The PIEF (MES) modes: the modes whose names carry PIEF in any case.
        /// </summary>
        private static readonly HashSet<StartMode> _CPiefModes = Modes(
            StartMode.BTS_APP_PIEF, StartMode.CS_PIEFStyle, StartMode.MM352C_PIEF144, StartMode.MM352C_PIEF_2PLUS6_MES, StartMode.MM352NL_PIEF112,
            StartMode.MM352NL_PIEF128, StartMode.MSGN_PIEF144, StartMode.PIEF, StartMode.PIEF112, StartMode.PIEF128,
            StartMode.PIEF144, StartMode.PIEF252_MES, StartMode.PIEF_112CH, StartMode.PIEF_128CH, StartMode.PIEF_2_6,
            StartMode.PIEF_2_6_48, StartMode.PIEF_2_6_short, StartMode.Pief112, StartMode.ShijiSeperatePieF144, StartMode.Wanxiang_PIEF,
            StartMode.formation_capacity_PIEF_2_6, StartMode.formation_capacity_Wanxiang_PIEF, StartMode.formation_capacity_Wx_1_CH_PIEF, StartMode.PIEF_2_6_MES
        );

        public static bool IsCPief(StartMode mode)
        {
            return _CPiefModes.Contains(mode);
        }

        /// <summary>
        /// The auto-line modes: those for which the client opens the auto-line window (the cases of MainFrame.MiniCellWndInit) and the Plus modes (their own auto-line window).
        /// The callers add: QR_Wechat.
        /// </summary>
        private static readonly HashSet<StartMode> _AutoLineStartModeModes = Modes(
            StartMode.MM352Au, StartMode.MM352AuCap, StartMode.MM352AuDCR, StartMode.MM352C, StartMode.MM352C_0_10_Sys_MTW,
            StartMode.MM352C_0_11_Sys_KBAuto, StartMode.MM352C_0_12_Sys_PxQa, StartMode.MM352C_0_13_Sys_BydDcr8ch, StartMode.MM352C_0_14_Sys_BydDcr256ch, StartMode.MM352C_0_15_Sys_XwdDcr256ch,
            StartMode.MM352C_0_16_Sys_Shorting_TFE, StartMode.MM352C_0_17_Sys_WXDcir, StartMode.MM352C_0_18_Sys_DRAVOBEX, StartMode.MM352C_0_6_Sys_N2, StartMode.MM352C_0_7_Sys_STF,
            StartMode.MM352C_0_8_Sys_TSC132, StartMode.MM352C_0_9_Sys_TSC432, StartMode.MM352C_10_1, StartMode.MM352C_3PT_02Cap, StartMode.MM352C_3PT_02Form,
            StartMode.MM352C_6_1, StartMode.MM352C_8_Shorting, StartMode.MM352C_9_FTW, StartMode.MM352C_9_FTWCap, StartMode.MM352C_9_FTWSOC,
            StartMode.MM352C_BYD_Cap, StartMode.MM352C_BYD_Form, StartMode.MM352C_C2_Cap, StartMode.MM352C_C2_Common, StartMode.MM352C_C2_Form,
            StartMode.MM352C_JNDCR, StartMode.MM352C_JQ_DCR, StartMode.MM352C_L20, StartMode.MM352C_MiniCell, StartMode.MM352C_PIEF144,
            StartMode.MM352C_PIEF_2PLUS6_MES, StartMode.MM352C_QHSYForm, StartMode.MM352C_QHSY_Cap, StartMode.MM352C_QH_Auto_Cap, StartMode.MM352C_QH_Auto_Form,
            StartMode.MM352C_QH_Manual_Cap, StartMode.MM352C_Universal, StartMode.MM352C_WX_Han_Cap, StartMode.MM352C_WX_Han_Form, StartMode.MM352C_WX_JT_Cap,
            StartMode.MM352C_WX_JT_Form, StartMode.MM352C_XJTN, StartMode.MM352C_XWD_112, StartMode.MM352NL_PIEF112, StartMode.MM352NL_PIEF128,
            StartMode.MM352_10, StartMode.MM352_10Cap, StartMode.MM352_10DCR, StartMode.MM352_10MCRSOC, StartMode.MM352_10MDCRSOCAuto,
            StartMode.MM352_10MDCRSOCAutoSub, StartMode.MM352_10SOC, StartMode.MM352_AHLS_Lab, StartMode.MM352_AHLS_Shell_Cap, StartMode.MM352_AHLS_Shell_Form,
            StartMode.MM352_AHLS_Soft_Cap, StartMode.MM352_AHLS_Soft_Form, StartMode.MM352_BYD_DCIR, StartMode.MM352_CC_1200, StartMode.MM352_CTE,
            StartMode.MM352_DalronoDcr256ch, StartMode.MM352_DfdDcr2ch, StartMode.MM352_GLST_DCIR, StartMode.MM352_HLNY_OCV, StartMode.MM352_HNSS_OCV,
            StartMode.MM352_HX4_DCR, StartMode.MM352_HZHP144, StartMode.MM352_JMYW, StartMode.MM352_KX_Cap, StartMode.MM352_KX_DCIR,
            StartMode.MM352_KX_From, StartMode.MM352_L20, StartMode.MM352_L52_Cap, StartMode.MM352_L52_Form, StartMode.MM352_M6R,
            StartMode.MM352_ML, StartMode.MM352_MSGN_Form, StartMode.MM352_MTW_5_10, StartMode.MM352_Mtw, StartMode.MM352_ShortingM_AUTO,
            StartMode.MM352_TJ_Space, StartMode.MM352_TJ_Space_DCR, StartMode.MM352_TMH_Shell, StartMode.MM352_T_CELL, StartMode.MM352_WTT,
            StartMode.MM352_WX_DCIR_1CH, StartMode.MM352_WX_JT_DCIR, StartMode.MiniCellPlus, StartMode.QR_Wechat, StartMode.ThreePTPlus, StartMode.HpCgModeValue
        );

        public static bool IsAutoLineStartMode(StartMode mode)
        {
            return _AutoLineStartModeModes.Contains(mode);
        }
    }
}
