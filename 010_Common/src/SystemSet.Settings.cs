/*
 * Declares the general client settings of SystemSet: enums naming the choices a setting can hold,
 * and a long run of auto-properties tagged IniConventionalAttributes, each with its starting
 * value. Two static helpers sit beside them: GetDefaultColor picks a step type's text colour, and
 * Text turns a start mode into its name. FindDifference walks every tagged property of the whole
 * SystemSet type by reflection and formats the value from this instance and from another through
 * IniAttribute.ToIniString. It records each pair whose text differs, so a setting takes part in
 * that comparison simply by carrying the attribute.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Common
{
    public partial class SystemSet
    {
        /// <summary>
        /// The kinds of barcode files.
        /// </summary>
        public enum BarcodeFileType
        {
            /// <summary>
            /// TXT and Xml reuse the numbers of Txt and XML, so each of those two values has two
            /// names. Enum.Parse accepts either spelling, but ToString on 16 or 19 returns only one
            /// of the two, and which one is not specified. Comparing the enum values themselves
            /// works for both spellings, while comparing their text does not.
            /// </summary>
            Excel = 0,
            BarCode = 1,
            COM = 2,
            CSV = 3,
            Column = 4,
            Csv = 5,
            Dbf = 6,
            MacAndSNFileName = 7,
            Measure2 = 8,
            NOBARCODE = 9,
            NoBarcodeFile = 10,
            NormalBAK = 11,
            NotMacAddrAndSNFileName = 12,
            NotUsingBarcode = 13,
            SYS_CONFIG = 14,
            Station = 15,
            Txt = 16,
            Type3 = 17,
            UsingBarcode = 18,
            XML = 19,
            eCellFile = 20,
            POINT = 21,
            BTS = 22,
            /// <summary>
            /// Equals Txt, so a BarcodeFileType holding 16 is TXT and Txt at once. A switch
            /// statement cannot have separate cases for them, because C# rejects duplicate case
            /// values.
            /// </summary>
            TXT = 16,
            Xml = 19,
            /// <summary>
            /// Takes 23, the next number after BTS, so it does not collide with the two aliases
            /// above.
            /// </summary>
            XML_conf = 23,
        }

        /// <summary>
        /// What the client does at a check: go on, ask, forbid ...
        /// </summary>
        public enum TipType
        {
            /// <summary>
            /// The 28 members have distinct numbers from 0 to 27, despite near-duplicate spellings
            /// such as Forbit, forbit and Forbid, or Tip, TIP and tip. Each spelling is a separate
            /// value that compares unequal to the others.
            /// </summary>
            Tip = 0,
            Forbid = 1,
            Forbit = 2,
            ForbitStart = 3,
            Msg = 4,
            No = 5,
            NoTip = 6,
            None = 7,
            NotTip = 8,
            Prtpassword = 9,
            Pwd = 10,
            TIP = 11,
            TipAllowStart = 12,
            TipAndStart = 13,
            TipForbit = 14,
            TipForbitStart = 15,
            TipQuery = 16,
            Yes = 17,
            ask = 18,
            cancel = 19,
            checkPwd = 20,
            forbit = 21,
            forbitStart = 22,
            no = 23,
            noTip = 24,
            no_tip = 25,
            queryStart = 26,
            tip = 27,
        }

        /// <summary>
        /// Protection and apply kinds.
        /// </summary>
        public enum AdvancedType
        {
            /// <summary>
            /// None and none are different values: None is 0, while none is an alias of
            /// AdvancedNone and holds 2. In the same way Both (4) and both (26) differ.
            /// </summary>
            None = 0,
            AdvancedCurrPrt = 1,
            AdvancedNone = 2,
            AdvancedPackPrt = 3,
            Both = 4,
            Cap = 5,
            Direct = 6,
            ENGINEER = 7,
            FlagBit0 = 8,
            FlagBit1 = 9,
            Formation = 10,
            FormationPrt = 11,
            GSF = 12,
            GradingPrt = 13,
            NewAppry = 14,
            No = 15,
            NoApply = 16,
            Normal = 17,
            OBVIVEL = 18,
            OldApply = 19,
            PrtWhenEachStepStarttss = 20,
            PrtWhenSingleSterStartts = 21,
            ReportDataCSV = 22,
            ReportDataSqlOnLine = 23,
            StepPrt = 24,
            Undefined = 25,
            both = 26,
            /// <summary>
            /// No member takes 27: this alias reuses 2, and safe is given 28.
            /// </summary>
            none = AdvancedNone,
            safe = 28,
            unload = 29,
            Select = 30,
        }

        /// <summary>
        /// The parts a custom data file name is made of.
        /// </summary>
        public enum CustomFileNameType
        {
            /// <summary>
            /// Numbered 0 to 12 in the same order in which their names sort alphabetically.
            /// Enum.GetValues lists values by number, so AllCustomFileNameType and
            /// AllCustomFileNameTypee offer them in this order.
            /// </summary>
            BarCode = 0,
            ChlIDDisplay = 1,
            Creator = 2,
            DevID = 3,
            DevType = 4,
            PC_Time = 5,
            Remark = 6,
            SN = 7,
            StartTime = 8,
            StepFileName = 9,
            SvrIP = 10,
            TestID = 11,
            UnitIDDisplay = 12,
        }

        /// <summary>
        /// The outside interfaces (MES ...).
        /// </summary>
        public enum InterfaceType
        {
            /// <summary>
            /// Numbers run from 0 to 24 with no gaps. Mes (8) and MES (4) are separate values, and
            /// the members with non-Latin names are ordinary members numbered like the rest.
            /// </summary>
            CTI = 0,
            CompleteProcess = 1,
            GetCellTestResult = 2,
            Http_Send_Tool_Post_DATA = 3,
            MES = 4,
            MESChannel = 5,
            MES_Get_Constant_Volume_Time = 6,
            MES_Get_OCV = 7,
            Mes = 8,
            漏率信息上抛MES系统 = 9,
            获取通道状态 = 10,
            PostStationFileTest = 11,
            RB10ppmCool = 12,
            RBN2Nc = 13,
            InterfaceDCResult = 14,
            InterfaceException = 15,
            MESComplete = 16,
            MyMsgType_SQLType = 17,
            Step1 = 18,
            Step2 = 19,
            Step3 = 20,
            Step4 = 21,
            TestStart = 22,
            post_get_shortBarCode = 23,
            预留1 = 24,
        }

        /// <summary>
        /// How the user is logged off.
        /// </summary>
        public enum Logoff
        {
            /// <summary>
            /// LogOut and LoginOut are aliases of LOGOUT (2), and Switch is an alias of USER (7).
            /// Because 3, 4 and 6 are unused, the eight names carry only five distinct values: 0,
            /// 1, 2, 5 and 7.
            /// </summary>
            Standard = 0,
            AllLogoff = 1,
            LOGOUT = 2,
            LogOut = LOGOUT,
            LoginOut = LOGOUT,
            LogoffOnly = 5,
            /// <summary>
            /// Refers forward to USER, which C# allows inside an enum. Switch therefore equals 7,
            /// and a switch statement cannot tell Switch from USER.
            /// </summary>
            Switch = USER,
            USER = 7,
        }

        /// <summary>
        /// What a saved data file is named after.
        /// </summary>
        public enum SaveAsNdaType
        {
            /// <summary>
            /// SetpFileName and StepFileName are two distinct values, 3 and 4, not aliases of each
            /// other.
            /// </summary>
            Barcode = 0,
            Custom = 1,
            Remark = 2,
            SetpFileName = 3,
            StepFileName = 4,
            TestID = 5,
            UID = 6,
        }

        /// <summary>
        /// What happens to an edited step file.
        /// </summary>
        public enum AutoSaveFile
        {
            AutoSaveExcuteWithoutSignal = 0,
            NoActionExcuteWithoutSignalAndSave = 1,
            TipExcuteWithoutSignalAndSave = 2,
            TipSaveExcuteWithoutSignal = 3,
            stepAsk = 4,
            stepAuto = 5,
            stepNever = 6,
        }

        /// <summary>
        /// How steps are shown.
        /// </summary>
        public enum StepDisplayType
        {
            StepMode = 0,
            FileMode = 1,
            IMAGE = 2,
            ModelLimit = 3,
            Tree = 4,
            Xml = 5,
        }

        /// <summary>
        /// What a backup file is named after by default.
        /// </summary>
        public enum DefaultFileNameType
        {
            DevID = 0,
            DevID_TestID = 1,
            SvrIPDevID = 2,
        }

        /// <summary>
        /// The MES connection settings.
        /// </summary>
        public enum MesConfigInfo
        {
            /// <summary>
            /// These are the keys of DicMesConfigInfo, which starts empty. On a fresh SystemSet,
            /// looking up any of them with the indexer throws KeyNotFoundException, while
            /// TryGetValue returns false.
            /// </summary>
            BufferSize = 0,
            DataId = 1,
            DeviceId = 2,
            IP = 3,
            Port = 4,
        }

        /// <summary>
        /// The start modes of the 8.1 client.
        /// </summary>
        public enum StartMode81
        {
            /// <summary>
            /// StartModee81 has no initializer, so it starts at Normal (0).
            /// </summary>
            Normal = 0,
            study = 1,
        }

        /// <summary>
        /// Every property carrying IniConventionalAttributes is compared by FindDifference. A
        /// member without the attribute is left out of that comparison, and so are the static
        /// fields StepDisableBackColor and AllCustomFileNameType, which are fields rather than
        /// properties. Properties with no initializer start at the C# default: 0, false, or the
        /// enum member numbered 0.
        /// </summary>
        [IniConventionalAttributes]
        public int ChlCountEachRow { get; set; } = 8;

        [IniConventionalAttributes]
        public int SplitChlCount { get; set; } = 8;

        /// <summary>
        /// BarcodeLength, CanDbcCount, Rs485Count, BarcodeCountEachUnit and TftpPort are uint, so
        /// they cannot hold a negative value. BarcodeCountEachUnit starts at 1, the others here at
        /// 0.
        /// </summary>
        [IniConventionalAttributes]
        public uint BarcodeLength { get; set; } = 0;

        [IniConventionalAttributes]
        public uint CanDbcCount { get; set; } = 0;

        [IniConventionalAttributes]
        public uint Rs485Count { get; set; } = 0;

        [IniConventionalAttributes]
        public uint BarcodeCountEachUnit { get; set; } = 1;

        [IniConventionalAttributes]
        public int LogOffSetTime { get; set; } = 10;

        /// <summary>
        /// 69 is the well-known TFTP port number.
        /// </summary>
        [IniConventionalAttributes]
        public uint TftpPort { get; set; } = 69;

        /// <summary>
        /// PortUDP and PortTCP default to neighbouring numbers, 10010 and 10011.
        /// </summary>
        [IniConventionalAttributes]
        public int PortUDP { get; set; } = 10010;

        [IniConventionalAttributes]
        public int PortTCP { get; set; } = 10011;

        [IniConventionalAttributes]
        public int AutoUpdateType { get; set; } = 0;

        [IniConventionalAttributes]
        public int AutoUpdateDay { get; set; } = 0;

        [IniConventionalAttributes]
        public int TimingPushPort { get; set; } = 0;

        [IniConventionalAttributes]
        public int PushInterval { get; set; } = 60;

        [IniConventionalAttributes]
        public int AuxVoltRange { get; set; } = 0;

        [IniConventionalAttributes]
        public int AuxTempRange { get; set; } = 0;

        [IniConventionalAttributes]
        public int BarcodeValidTime { get; set; } = 0;

        /// <summary>
        /// PrtRange starts at 100, Precision at 0, and CurveTime at 60.
        /// </summary>
        [IniConventionalAttributes]
        public double PrtRange { get; set; } = 100;

        [IniConventionalAttributes]
        public double Precision { get; set; } = 0;

        [IniConventionalAttributes]
        public double CurveTime { get; set; } = 60;

        [IniConventionalAttributes]
        public double PauseShangLiaoTime { get; set; } = 2;

        [IniConventionalAttributes]
        public double PauseXiaLiaoTime { get; set; } = 1;

        [IniConventionalAttributes]
        public double ChgDchgStartVoltRateVolt { get; set; } = 0;

        [IniConventionalAttributes]
        public double CurrHDelayPrtTime { get; set; } = 0;

        [IniConventionalAttributes]
        public double VoltLDelayPrtTime { get; set; } = 0;

        /// <summary>
        /// CurrRange is a float while VoltRange is an int. ListCurrRange further down holds further
        /// float values and starts empty.
        /// </summary>
        [IniConventionalAttributes]
        public float CurrRange { get; set; } = 0;

        [IniConventionalAttributes]
        public int VoltRange { get; set; } = 0;

        [IniConventionalAttributes]
        public string DefaultFormPath { get; set; } = "";

        [IniConventionalAttributes]
        public string ByteCodePath { get; set; } = "";

        [IniConventionalAttributes]
        public string Urladdress { get; set; } = "";

        [IniConventionalAttributes]
        public string StepManagerDir { get; set; } = "";

        [IniConventionalAttributes]
        public string TempeStr { get; set; } = "";

        [IniConventionalAttributes]
        public string HumiStr { get; set; } = "";

        [IniConventionalAttributes]
        public string UpLoadServerIP { get; set; } = "";

        [IniConventionalAttributes]
        public string StartTipMsg { get; set; } = "";

        [IniConventionalAttributes]
        public string ContinueTipMsg { get; set; } = "";

        [IniConventionalAttributes]
        public string DefaultVoltH { get; set; } = "";

        [IniConventionalAttributes]
        public string DefaultVoltL { get; set; } = "";

        [IniConventionalAttributes]
        public string DefaultCurrH { get; set; } = "";

        [IniConventionalAttributes]
        public string DefaultCurrL { get; set; } = "";

        [IniConventionalAttributes]
        public string DefaultRecordTime { get; set; } = "";

        [IniConventionalAttributes]
        public string MinRecordTime { get; set; } = "";

        [IniConventionalAttributes]
        public string TimeInterval { get; set; } = "";

        /// <summary>
        /// The text starts as midnight in hours:minutes:seconds form. AutoUpdateType and
        /// AutoUpdateDay start at 0.
        /// </summary>
        [IniConventionalAttributes]
        public string AutoUpdateTime { get; set; } = "00:00:00";

        [IniConventionalAttributes]
        public string LogOffUser { get; set; } = "";

        [IniConventionalAttributes]
        public string LogOffPasswd { get; set; } = "";

        [IniConventionalAttributes]
        public string TimingPushIP { get; set; } = "127.0.0.1";

        [IniConventionalAttributes]
        public string SmtpSvr { get; set; } = "";

        [IniConventionalAttributes]
        public string SendFrom { get; set; } = "";

        [IniConventionalAttributes]
        public string MailPwd { get; set; } = "";

        [IniConventionalAttributes]
        public string SendTo { get; set; } = "";

        [IniConventionalAttributes]
        public string CurrAbsDefault { get; set; } = "";

        /// <summary>
        /// A number kept as text, starting as "1000". Whoever reads it as a number has to parse it.
        /// </summary>
        [IniConventionalAttributes]
        public string StrSwipe { get; set; } = "1000";

        [IniConventionalAttributes]
        public string LgTestNameRoot { get; set; } = "";

        [IniConventionalAttributes]
        public string ExistLgTestNameRoot { get; set; } = "";

        [IniConventionalAttributes]
        public string FormPath { get; set; } = "";

        [IniConventionalAttributes]
        public bool HideCtrlStepID { get; set; }

        [IniConventionalAttributes]
        public bool AllowAtlPrtInSingleStep { get; set; }

        [IniConventionalAttributes]
        public bool ShowDevType { get; set; }

        [IniConventionalAttributes]
        public bool MustSetCreator { get; set; }

        [IniConventionalAttributes]
        public bool ShowAllChls { get; set; }

        [IniConventionalAttributes]
        public bool UseBTSDAEx { get; set; }

        [IniConventionalAttributes]
        public bool AllowStopWhenPause { get; set; }

        [IniConventionalAttributes]
        public bool IsLogOff { get; set; }

        [IniConventionalAttributes]
        public bool PwdWhenExit { get; set; }

        [IniConventionalAttributes]
        public bool ChkCustomStatusWhenExit { get; set; }

        [IniConventionalAttributes]
        public bool HideRealDevID { get; set; }

        [IniConventionalAttributes]
        public bool IsCustomNdaFileName { get; set; }

        [IniConventionalAttributes]
        public bool IsBusIndexMap { get; set; }

        [IniConventionalAttributes]
        public bool IsNominalSpecificCap { get; set; }

        [IniConventionalAttributes]
        public bool NotTftp { get; set; }

        [IniConventionalAttributes]
        public bool IsM2DPL { get; set; }

        [IniConventionalAttributes]
        public bool AllowStartWhenFree { get; set; }

        [IniConventionalAttributes]
        public bool RenameIfNdaExist { get; set; }

        [IniConventionalAttributes]
        public bool SaveBarcodeUnAuto { get; set; }

        [IniConventionalAttributes]
        public bool SaveSingleRemarkUnAuto { get; set; }

        [IniConventionalAttributes]
        public bool IsSplitCCCV { get; set; }

        [IniConventionalAttributes]
        public bool MustSetCutoffCurrWhenCCCVChg { get; set; }

        [IniConventionalAttributes]
        public bool MustSetCutoffCurrWhenCCCVDCChg { get; set; }

        [IniConventionalAttributes]
        public bool MustSeCutoffCurrWhenCVChg { get; set; }

        [IniConventionalAttributes]
        public bool MustSetCutoffCurrWhenCVDChg { get; set; }

        [IniConventionalAttributes]
        public bool MustSetCutoffCurrWhenPCCCV { get; set; }

        [IniConventionalAttributes]
        public bool IsCCToCV { get; set; }

        [IniConventionalAttributes]
        public bool IsCCToCVCurr { get; set; }

        [IniConventionalAttributes]
        public bool IsDCToDV { get; set; }

        [IniConventionalAttributes]
        public bool IsDCToDVCurr { get; set; }

        [IniConventionalAttributes]
        public bool MustJudgeCutofflimitWhenCVChg { get; set; }

        [IniConventionalAttributes]
        public bool IsExportAux { get; set; }

        [IniConventionalAttributes]
        public bool AllowSmallLetterBarcode { get; set; }

        [IniConventionalAttributes]
        public bool isUpLoad { get; set; }

        [IniConventionalAttributes]
        public bool EnableBackColorInListView { get; set; }

        [IniConventionalAttributes]
        public bool IsNeedPwdCheckWhenSavePrt { get; set; }

        [IniConventionalAttributes]
        public bool IsTimingPushNew { get; set; }

        [IniConventionalAttributes]
        public bool MustSetSn { get; set; }

        [IniConventionalAttributes]
        public bool SwitchNoPasswd { get; set; }

        [IniConventionalAttributes]
        public bool ExportCurrAbs { get; set; }

        [IniConventionalAttributes]
        public bool AllowTelletiaPrtInSingleStep { get; set; }

        [IniConventionalAttributes]
        public bool NotCheckStepWhenSave { get; set; }

        [IniConventionalAttributes]
        public bool AllowRemberLastPwd { get; set; }

        [IniConventionalAttributes]
        public bool ImprotantCtrlNoNeedPwd { get; set; }

        [IniConventionalAttributes]
        public bool IsSwipe { get; set; }

        [IniConventionalAttributes]
        public bool AllowChangeChlBlackColor { get; set; }

        [IniConventionalAttributes]
        public bool ShowInTaskBarWhenMin { get; set; }

        [IniConventionalAttributes]
        public bool UpdateTimerEnable { get; set; }

        [IniConventionalAttributes]
        public bool TipWhenPrt { get; set; }

        [IniConventionalAttributes]
        public bool DisableChgPTNInStepManager { get; set; }

        [IniConventionalAttributes]
        public bool MustSetReamrk { get; set; }

        [IniConventionalAttributes]
        public bool IsResetContinue { get; set; }

        [IniConventionalAttributes]
        public bool Is9sSimpleEditMode { get; set; }

        [IniConventionalAttributes]
        public bool HideUnitID { get; set; }

        [IniConventionalAttributes]
        public bool IsMergeMainAux { get; set; }

        [IniConventionalAttributes]
        public bool NotShowLastStepInSingleStart { get; set; }

        [IniConventionalAttributes]
        public bool SaveFileNameMiddleLine { get; set; }

        [IniConventionalAttributes]
        public bool ExportAutoBackup { get; set; }

        [IniConventionalAttributes]
        public bool BackupMustSetNetPath { get; set; }

        [IniConventionalAttributes]
        public bool BackupClearNetPath { get; set; }

        [IniConventionalAttributes]
        public bool BackupClearCustomName { get; set; }

        [IniConventionalAttributes]
        public bool ChlCopyDisablePrt { get; set; }

        [IniConventionalAttributes]
        public bool ChlCopyDisableStop { get; set; }

        [IniConventionalAttributes]
        public bool ChlCopyDisablePause { get; set; }

        [IniConventionalAttributes]
        public bool IsMoveContinue { get; set; }

        [IniConventionalAttributes]
        public bool CheckHisBarcodeRepeate { get; set; }

        [IniConventionalAttributes]
        public bool SaveAsJmReport { get; set; }

        [IniConventionalAttributes]
        public bool TipWhetherUploadApple { get; set; }

        [IniConventionalAttributes]
        public bool StopAutoNoTip { get; set; }

        [IniConventionalAttributes]
        public bool MesIsClient { get; set; }

        [IniConventionalAttributes]
        public bool IsHisContinueWorking { get; set; }

        [IniConventionalAttributes]
        public bool BatteryTypeCheck { get; set; }

        /// <summary>
        /// Has no initializer, so it starts at BarcodeFileType.Excel (0).
        /// </summary>
        [IniConventionalAttributes]
        public BarcodeFileType BarcodeFileTypee { get; set; }

        /// <summary>
        /// Starts at AdvancedType.None (0), which is not the same value as AdvancedNone or none
        /// (2).
        /// </summary>
        [IniConventionalAttributes]
        public AdvancedType PrtWhenSingleStartt { get; set; }

        /// <summary>
        /// This property and the other TipType properties below start at TipType.Tip (0) until they
        /// are set.
        /// </summary>
        [IniConventionalAttributes]
        public TipType TipWhenStepValueLessThenThousand { get; set; }

        [IniConventionalAttributes]
        public SaveAsNdaType SaveAsNdaTypee { get; set; }

        /// <summary>
        /// Starts at Logoff.Standard (0).
        /// </summary>
        [IniConventionalAttributes]
        public Logoff LogoffType { get; set; }

        /// <summary>
        /// Starts at StepDisplayType.StepMode (0).
        /// </summary>
        [IniConventionalAttributes]
        public StepDisplayType StepDisplayMode { get; set; }

        [IniConventionalAttributes]
        public TipType ContinueIfProtected { get; set; }

        [IniConventionalAttributes]
        public TipType StartTip { get; set; }

        [IniConventionalAttributes]
        public TipType ContinueTip { get; set; }

        [IniConventionalAttributes]
        public TipType TipWhenRecordLessThanThousand { get; set; }

        [IniConventionalAttributes]
        public TipType NoBarcodeWhenStart { get; set; }

        [IniConventionalAttributes]
        public TipType StartIfProtected { get; set; }

        [IniConventionalAttributes]
        public TipType RepeatWhenHisBarcode { get; set; }

        [IniConventionalAttributes]
        public TipType StartNoMesInfo { get; set; }

        /// <summary>
        /// Starts at AutoSaveExcuteWithoutSignal (0).
        /// </summary>
        [IniConventionalAttributes]
        public AutoSaveFile AutoSaveFileType { get; set; }

        /// <summary>
        /// Starts at DefaultFileNameType.DevID (0).
        /// </summary>
        [IniConventionalAttributes]
        public DefaultFileNameType BackupDefaultFileNameType { get; set; }

        [IniConventionalAttributes]
        public StartMode81 StartModee81 { get; set; }

        /// <summary>
        /// The List constructor copies DefaultViewType into a new list for each SystemSet. Adding
        /// or removing items here therefore leaves SysConfigParam.DefaultViewType unchanged, and
        /// later changes to that default do not reach instances already built.
        /// </summary>
        [IniConventionalAttributes]
        public List<SysConfigParam.View_Type> ListViewType { get; set; } = new List<SysConfigParam.View_Type>(SysConfigParam.DefaultViewType);

        /// <summary>
        /// Copied in the same way from SysConfigParam.DefaultRigthMenuType, so each SystemSet owns
        /// its own list of menu items.
        /// </summary>
        [IniConventionalAttributes]
        public List<SysConfigParam.RightMenuType> ListDisplayRightMenu { get; set; } = new List<SysConfigParam.RightMenuType>(SysConfigParam.DefaultRigthMenuType);

        /// <summary>
        /// Starts with BarCode as the only part chosen.
        /// </summary>
        [IniConventionalAttributes]
        public List<CustomFileNameType> SelectCustomFileNameType { get; set; } = new List<CustomFileNameType> { CustomFileNameType.BarCode };

        /// <summary>
        /// Holds the same members, in the same numeric order, as the static AllCustomFileNameType.
        /// Each instance gets its own list, so editing one does not change the other.
        /// </summary>
        [IniConventionalAttributes]
        public List<CustomFileNameType> AllCustomFileNameTypee { get; set; } = new List<CustomFileNameType>((CustomFileNameType[])Enum.GetValues(typeof(CustomFileNameType)));

        /// <summary>
        /// Starts empty. Tuple is immutable, so changing a stored pair means replacing the whole
        /// entry for its key.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, Tuple<string, string>> DicLastPwd { get; set; } = new Dictionary<string, Tuple<string, string>>();

        [IniConventionalAttributes]
        public Dictionary<MesConfigInfo, string> DicMesConfigInfo { get; set; } = new Dictionary<MesConfigInfo, string>();

        [IniConventionalAttributes]
        public List<float> ListCurrRange { get; set; } = new List<float>();

        /// <summary>
        /// The shortcut keys users gave right-click menu items.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<SysConfigParam.RightMenuType, SysConfigParam.ShortCutKey> DicRightMenuShortKey { get; set; } = new Dictionary<SysConfigParam.RightMenuType, SysConfigParam.ShortCutKey>();

        /// <summary>
        /// The colours channels are drawn in by their state.
        /// </summary>
        [IniConventionalAttributes]
        public ChlColor ChlColorInfo { get; set; } = new ChlColor();

        /// <summary>
        /// The step types the step editor offers.
        /// </summary>
        [IniConventionalAttributes]
        public List<StepType.type> ListStepType { get; set; } = new List<StepType.type>(StepType.DisplayStepType);

        /// <summary>
        /// The names users gave step types.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<StepType.type, string> DicStepStepTypeCustom { get; set; } = new Dictionary<StepType.type, string>();

        /// <summary>
        /// The items the user hid.
        /// </summary>
        [IniConventionalAttributes]
        public List<SysHideItem.HideType> ListSysHideItem { get; set; } = new List<SysHideItem.HideType>();

        /// <summary>
        /// The text colour users chose per step type (GetDefaultColor for the others).
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<StepType.type, Color> DicStepColor { get; set; } = new Dictionary<StepType.type, Color>();

        /// <summary>
        /// The back colour users chose per step type.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<StepType.type, Color> DicStepBlackColor { get; set; } = new Dictionary<StepType.type, Color>();

        /// <summary>
        /// Remark items and the separator each is joined with.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, string> DicRemarkInfo { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// The battery types offered for a test.
        /// </summary>
        [IniConventionalAttributes]
        public List<string> listBatteryType { get; set; } = new List<string>();

        /// <summary>
        /// The back colour of disabled steps; users may not pick it for a step type.
        /// </summary>
        public static readonly Color StepDisableBackColor = Color.LightGray;

        /// <summary>
        /// The text colour of a step type nobody chose one for: charging steps red, discharging
        /// steps green, the others black.
        /// </summary>
        public static Color GetDefaultColor(StepType.type t)
        {
            // Charge is tested first, so a type for which both IsCharge and IsDisCharge hold is
            // drawn red. For a type where IsCharge is false and IsDisCharge is true, the result is
            // Green.
            if (StepType.IsCharge(t))
            {
                return Color.Red;
            }
            if (StepType.IsDisCharge(t))
            {
                return Color.Green;
            }
            // Reached only when neither test holds.
            return Color.Black;
        }

        /// <summary>
        /// The parts a custom file name may be made of, in the order they are offered.
        /// </summary>
        public static readonly List<CustomFileNameType> AllCustomFileNameType = new List<CustomFileNameType>((CustomFileNameType[])Enum.GetValues(typeof(CustomFileNameType)));

        /// <summary>
        /// Adds to list one entry for each setting (kept in the settings file) whose value differs in
        /// newSet, with the value of this set and that of newSet.
        /// </summary>
        public void FindDifference(SystemSet newSet, ref List<SysSet.SysChangeInfo> list)
        {
            // The list is created before newSet is checked, so the caller always gets a non-null
            // list back through ref, even when newSet is null.
            if (null == list)
            {
                list = new List<SysSet.SysChangeInfo>();
            }
            // With no other set to compare against, nothing is added, and entries already in the
            // list stay as they were.
            if (null == newSet)
            {
                return;
            }
            // GetProperties with no flags returns the public instance and static properties of
            // SystemSet, including those declared in its other partial parts. Because
            // typeof(SystemSet) is used rather than GetType(), properties added by a derived type
            // are not compared.
            foreach (System.Reflection.PropertyInfo pinfo in typeof(SystemSet).GetProperties())
            {
                // Indexers are skipped because GetValue with a null index array would throw on
                // them. Properties without the attribute are skipped because they are not part of
                // the settings file.
                if (!pinfo.IsDefined(typeof(IniConventionalAttributes), true) || pinfo.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                // Both values are formatted using the declared property type, so the old and new
                // values go through the same formatting rule.
                string oldValue = IniAttribute.ToIniString(pinfo.GetValue(this, null), pinfo.PropertyType);
                string newValue = IniAttribute.ToIniString(pinfo.GetValue(newSet, null), pinfo.PropertyType);
                // The comparison is on text, so two values that ToIniString renders alike count as
                // equal. For example, if this set has ChlCountEachRow 8 and newSet has 12, and
                // their texts differ, one entry is added with setItem ChlCountEachRow.
                if (oldValue != newValue)
                {
                    // configName is the runtime type name, which is SystemSet for a plain
                    // instance. Entries are appended, so calling this method for several settings
                    // objects with the same list gathers all their changes into it.
                    list.Add(new SysSet.SysChangeInfo
                    {
                        configName = GetType().Name,
                        setItem = pinfo.Name,
                        OriginalValue = oldValue,
                        ModifyValue = newValue,
                    });
                }
            }
        }

        /// <summary>
        /// The text a start mode is shown (and its settings file named) by.
        /// </summary>
        public static string Text(StartMode mode)
        {
            // Gives the member name. For a number that no member holds, ToString returns its
            // decimal digits instead.
            return mode.ToString();
        }
    }
}
