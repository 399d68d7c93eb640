/*
 * Defines the channel view choices, the items of the channel right-click menu and where user
 * rights are checked, and converts a view to and from its display text and image index. A view
 * round-trips through its name: Text gives the enum name, TextToViewType parses it back, and
 * ViewTypeImage uses the view's number as its position in the image list. DefaultViewType supplies
 * both the starting set of views and, through its first entry, the fallback for text that names no
 * view. ViewType holds the one view shown, starting at Middle.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public partial class SysConfigParam
    {
        /// <summary>
        /// The views of the channels.
        /// </summary>
        public enum View_Type
        {
            /// <summary>
            /// Each view's number is also its image index (ViewTypeImage) and the value ViewType
            /// stores, so renumbering a view changes which image it gets and how a stored number
            /// reads back; Middle, at 0, is also what default(View_Type) gives.
            /// </summary>
            Middle = 0,
            Small = 1,
            List = 2,
            Grad = 3,
            Team = 4,
            DataView = 5,
            Default = 6,
            History = 7,
            JingLe = 8,
            /// <summary>
            /// LARGE and Large are distinct views that differ only in case; because TextToViewType
            /// parses case-sensitively, "LARGE" gives 9 and "Large" gives 10.
            /// </summary>
            LARGE = 9,
            Large = 10,
            ListView = 11,
            MiniCell = 12,
            MiniCellPlus = 13,
            NoPlot = 14,
            SMALL = 15,
            SimilarStepView = 16,
            VIEWLIST = 17,
            VIEWMIDDLE = 18,
            VIEWSMALL = 19,
            VIEW_GRADING = 20,
            VIEW_TEAM = 21,
            equipment = 22,
            /// <summary>
            /// l and m add no views: they carry the numbers of Middle and Small, so TextToViewType
            /// on "l" or "m" yields those views and ViewTypeImage gives them images 0 and 1.
            /// </summary>
            l = Middle,
            m = Small,
            /// <summary>
            /// Numbering resumes at 25 here; no name holds 23 or 24, so ViewTypeImage never yields
            /// those indexes for a named view.
            /// </summary>
            normal = 25,
            step = 26,
            /// <summary>
            /// Names in Chinese characters are ordinary identifiers: Text returns them unchanged
            /// and TextToViewType matches them only exactly, after trimming.
            /// </summary>
            列表模式 = 27,
            卡盘宽度 = 28,
            卡盘模式 = 29,
            BalanceView = 30,
            WpfListView = 31,
            SingleChl = 32,
        }

        /// <summary>
        /// The items of the channel right-click menu.
        /// </summary>
        public enum RightMenuType
        {
            /// <summary>
            /// Numbers run from 0 to 297 without a gap and no two names share one, so
            /// AllRigthMenuType, built from Enum.GetValues, holds each item exactly once, ordered
            /// by number; default(RightMenuType) is ACRComputing.
            /// </summary>
            ACRComputing = 0,
            AddTagChannel = 1,
            AllBin = 2,
            AllSendBin = 3,
            AllStopBin = 4,
            AllStopBms = 5,
            AutoBackup = 6,
            AutoBalMap = 7,
            BCO = 8,
            BCOReport = 9,
            BCO_SHEET = 10,
            BarcodeAndPrtCount = 11,
            BatchQuery = 12,
            BinDataHistory = 13,
            BusIndexMap = 14,
            /// <summary>
            /// CLearFlag and ClearFlag, like UnLocK, UnLock and Unlock further down, are separate
            /// items with separate numbers, so code that parses or compares these names has to keep
            /// their exact case.
            /// </summary>
            CLearFlag = 15,
            CURRVE_COMPARE = 16,
            CanSendModBus = 17,
            CanSendPassData = 18,
            CanSendSmBus = 19,
            CancelDisabledPausePreTime = 20,
            CancelPausePreTime = 21,
            CancelReservePause = 22,
            ChlCopy = 23,
            ChlInfo = 24,
            ClearFlag = 25,
            ClearFlagMult = 26,
            CloseCutoffVoltageSafeTip = 27,
            ColFold = 28,
            CommSet = 29,
            CommonSet = 30,
            ConfigCooler = 31,
            Cont = 32,
            Continue = 33,
            ContinueCompensate = 34,
            ContinueQualified = 35,
            CopyOnly = 36,
            CopyStep = 37,
            CurveCompare = 38,
            CustomerReport = 39,
            CyclePauseReport = 40,
            CyclePauseRpt = 41,
            CycleStart = 42,
            DCIR = 43,
            DCIR_SHEET = 44,
            DCIR报告 = 45,
            DeleteTagChannel = 46,
            DeleteTimeOuted = 47,
            EXPORT_BCOReport = 48,
            EXPORT_DCIR = 49,
            EXPORT_REPORT = 50,
            EXPORT_RSS = 51,
            EXPORT_SIMREPORT = 52,
            EXPROT_CUSTOMREPORT = 53,
            EXPROT_CYCLEREPORT = 54,
            EXPROT_DGREPORT = 55,
            EXPROT_FORMREPORT = 56,
            EXPROT_GENERALREPORT = 57,
            EXPROT_LAYERREPORT = 58,
            EnablePausePreTime = 59,
            EnabledPausePreTime = 60,
            Export = 61,
            ExportData = 62,
            ExportExcel = 63,
            ExportMyskDB = 64,
            ExportProcessCard = 65,
            ExportReport = 66,
            ExportReport_Custom = 67,
            ExportReport_ERan_DianTiao2 = 68,
            ExportReport_Game = 69,
            ExportReport_VELNEBEX = 70,
            FreeParall = 71,
            FreeTempBox = 72,
            GF = 73,
            GFReportOut = 74,
            GFReportOut3 = 75,
            GF_SHEET = 76,
            GasFlow = 77,
            HISContinue = 78,
            HeightGauge = 79,
            HisCont = 80,
            HisContinue = 81,
            HistoryKeepOn = 82,
            HistoryKeepOnMult = 83,
            InOut = 84,
            JMReport = 85,
            Jump = 86,
            JumpNext = 87,
            JumpNextMult = 88,
            KeepOn = 89,
            LAMP_BLUE = 90,
            LAMP_RED = 91,
            LAMP_YELLOW = 92,
            LIGHT = 93,
            Light = 94,
            Line = 95,
            Locate = 96,
            Lock = 97,
            LockMult = 98,
            MBStart = 99,
            Map = 100,
            MenuCLearFlag = 101,
            MenuCycleStart = 102,
            Move = 103,
            MoveToStep = 104,
            /// <summary>
            /// NULL is an ordinary item numbered 105, not an empty or default value.
            /// </summary>
            NULL = 105,
            NegativePressureContinue = 106,
            NegativePressure_Cont = 107,
            OneKeyParalMult = 108,
            OneKeyUnParalMult = 109,
            OpenJM = 110,
            OpenRss = 111,
            ParalMult = 112,
            Parall = 113,
            PressureMap = 114,
            ProcessManager = 115,
            QualityInspection = 116,
            RSS = 117,
            RealDta = 118,
            ReservPause = 119,
            ReservPauseClear = 120,
            ReservePause = 121,
            ResetAlarm = 122,
            ResetBarcode = 123,
            ResetStep = 124,
            Resistance = 125,
            Rss = 126,
            RunLog = 127,
            SAVEASPDF = 128,
            SAVEASSTATREPORT = 129,
            SAVEASSTATREPORTDOCUMENT = 130,
            SEND485Bin = 131,
            STOP485 = 132,
            SaveAsCsv1_6 = 133,
            SaveAsCustomTemplate = 134,
            SaveAsExcel = 135,
            SaveAsGraph = 136,
            SaveAsHtml = 137,
            SaveAsNDA = 138,
            SaveAsNda = 139,
            SaveAsPNG = 140,
            SaveAsPdf = 141,
            SaveAsReport = 142,
            SaveRPTProject = 143,
            SaveSummaryPdf = 144,
            SelectFxtForm = 145,
            SendBin = 146,
            SendBmsDataFrame = 147,
            SendBreakPointA = 148,
            SendBreakPointB = 149,
            SendBreakPointR4858 = 150,
            SendDBCGeneral = 151,
            SendDbcGeneral = 152,
            SetReservePause = 153,
            SetTempBox = 154,
            SetUnit = 155,
            Split = 156,
            StartAll = 157,
            StartFloor = 158,
            StartMES = 159,
            StartSingle = 160,
            Start_Water_Chl = 161,
            StepAddOrRemove = 162,
            StopAll = 163,
            StopBmsDataFrame = 164,
            StopCANDATA = 165,
            StopCanSendModBus = 166,
            StopCanSendPass = 167,
            StopCanSendSmBus = 168,
            StopCanonDBC = 169,
            StopSend = 170,
            StopSendBmsA = 171,
            StopSendBmsB = 172,
            StopSendBmsR4858 = 173,
            StopSingle = 174,
            Stop_Water_Chl = 175,
            TEST_CHANNEL = 176,
            TempMode = 177,
            TemperaturePanel = 178,
            ToolStripMenuItemEranDianTiaoReport = 179,
            UNLIGHT = 180,
            UnLight = 181,
            UnLocK = 182,
            UnLock = 183,
            UnLockMult = 184,
            UnParalMult = 185,
            UnSetTempBox = 186,
            Unit = 187,
            UnitReport = 188,
            Unlock = 189,
            VELNEBEXReport = 190,
            ViewData = 191,
            ViewLog = 192,
            ViewLogData = 193,
            WaterMap = 194,
            _Bms_Send_Bin = 195,
            _Bms_Send_Dbc = 196,
            _Bms_Send_SelectBin = 197,
            _Bms_Stop_All = 198,
            _Bms_Stop_Bin = 199,
            _Can_Common_Set = 200,
            _Can_Stop_SendCan = 201,
            _Rs485_Send_Bin = 202,
            _Rs485_Stop_SendRs485 = 203,
            _break_ = 204,
            continueIgnoreBlockChl = 205,
            rss报告 = 206,
            tsmiStartFloor = 207,
            分层报表 = 208,
            化成报表 = 209,
            多通道自定义报表 = 210,
            导出Export = 211,
            工况模拟 = 212,
            常规Log = 213,
            循环log = 214,
            自定义报表 = 215,
            通道对比 = 216,
            /// <summary>
            /// From AllWork on the names start a second alphabetical run with numbers continuing at
            /// 217; AllRigthMenuType follows the numbers, so these items come after 通道对比 rather
            /// than among the first run.
            /// </summary>
            AllWork = 217,
            AppoStart = 218,
            BatteryElectricSet = 219,
            BinDataCompare = 220,
            BinMap = 221,
            BusIndexBack = 222,
            ChlEnginner = 223,
            ChlRef = 224,
            ClearCondStepPauseWhenFull = 225,
            ClearPauseWhenFull = 226,
            CloudAutoBackup = 227,
            CloudCurveCompare = 228,
            CommonCmdSetCurve = 229,
            ContinueHis = 230,
            ContinueHisMult = 231,
            CopyChl = 232,
            Custom = 233,
            DeviceDetect = 234,
            FreeParal = 235,
            GFReport = 236,
            HeightGuageMap = 237,
            HisData = 238,
            Lamp = 239,
            NotUser = 240,
            NtfDynData = 241,
            OneKeyFreeParall = 242,
            OneKeyParall = 243,
            OpenAssociateFile = 244,
            OpenFile = 245,
            Parallel = 246,
            Power = 247,
            PowerMapping = 248,
            PressureSensMapping = 249,
            RS485Mapping = 250,
            RefMap = 251,
            ReservePauseClear = 252,
            ResetBarCode = 253,
            Route = 254,
            SCGain = 255,
            SaveAsBrilezoReportNetworkDisconnected = 256,
            SaveAsBrineviaReportNetworkDisconnected = 257,
            SaveAsDir32ReportNetworkDisconnected = 258,
            SaveAsHigherAmpereRangeReportNetworkDisconnected = 259,
            SaveAsMelvalixReportNetworkDisconnected = 260,
            SaveAsPrivovelReportNetworkDisconnected = 261,
            SendDbc = 262,
            SendDbcSelf = 263,
            SendRs485 = 264,
            SendRs485Bin = 265,
            SendSmbusBin = 266,
            SetCondStepPause = 267,
            SetCondStepPauseWhenFull = 268,
            SetMap = 269,
            SmbusMapping = 270,
            SmokeSensorMapping = 271,
            StartSingleMES = 272,
            StepCopy = 273,
            StepPause = 274,
            StepPauseCleanWhenFull = 275,
            StepPauseClear = 276,
            StepPauseWhenFull = 277,
            StopSendCanData = 278,
            StopSendDbcGeneral = 279,
            StopSendRs485 = 280,
            StopSendRs485Data = 281,
            StopSendSmbusData = 282,
            TagAdd = 283,
            TagDelete = 284,
            TempModeJW3001 = 285,
            TempModeMap = 286,
            TempSet = 287,
            UnLamp = 288,
            UnitSet = 289,
            ViewAddBus = 290,
            ViewBinDataResp = 291,
            ViewDynamicBar = 292,
            ViewLargeNum = 293,
            WaterClose = 294,
            WaterMapping = 295,
            WaterOpen = 296,
            cellParametersReport = 297,
        }

        /// <summary>
        /// Where user rights are checked: by the BtsServer (the local mode, as the menu and the
        /// mode window call it) or by an authority MySQL server at AuthorityIP (the service mode).
        /// </summary>
        public enum AuthorityType
        {
            /// <summary>
            /// Several names share a value: None, BTSServer, Local and local are all 0, and MySql,
            /// Server, Service and server are all 3, so comparing against any one of them matches
            /// the others, and default(AuthorityType) is the local mode.
            /// </summary>
            None = 0,
            BTSServer = 0,
            Local = 0,
            /// <summary>
            /// Parsing any of MySql, Server, Service or server gives the same value 3, the service
            /// mode; auto, at 6, stands apart from both.
            /// </summary>
            MySql = 3,
            Server = 3,
            Service = 3,
            auto = 6,
            local = 0,
            server = 3,
        }

        /// <summary>
        /// The views the client offers until the user picks others.
        /// </summary>
        public static readonly List<View_Type> DefaultViewType = new List<View_Type>
        {
            View_Type.Middle, View_Type.Small, View_Type.List, View_Type.Grad, View_Type.Team
        };

        /// <summary>
        /// The views of a query (history) window.
        /// </summary>
        public static readonly List<View_Type> DefaultInquireViewType = new List<View_Type>
        {
            View_Type.Middle, View_Type.Small, View_Type.List
        };

        /// <summary>
        /// Every item of the right-click menu.
        /// </summary>
        public static readonly List<RightMenuType> AllRigthMenuType = new List<RightMenuType>((RightMenuType[])Enum.GetValues(typeof(RightMenuType)));

        /// <summary>
        /// A new SysConfigParam shows Middle, the same view as DefaultViewType[0], until ViewType
        /// is set.
        /// </summary>
        private View_Type _viewType = View_Type.Middle;

        /// <summary>
        /// The view shown.
        /// </summary>
        [IniConventionalAttributes]
        public View_Type ViewType
        {
            // The value is stored and returned as given; conversion to and from text happens in
            // Text and TextToViewType.
            get { return _viewType; }
            set { _viewType = value; }
        }

        /// <summary>
        /// The text a view is shown (and its button named) by.
        /// </summary>
        public static string Text(View_Type view)
        {
            // The text is the enum name, e.g. Grad gives "Grad"; a number with no name gives its
            // digits, e.g. (View_Type)23 gives "23".
            return view.ToString();
        }

        /// <summary>
        /// The view a text (as Text gives it) stands for; an unknown text gives the first default view.
        /// </summary>
        public static View_Type TextToViewType(string text)
        {
            View_Type view;
            // Null and empty are rejected before Trim, which would throw on null. Surrounding
            // spaces are trimmed, so " List " parses to List; the match is case-sensitive, so
            // "list" falls back; a text of digits is read as a number, e.g. "4" gives Team.
            if (!string.IsNullOrEmpty(text) && Enum.TryParse(text.Trim(), out view))
            {
                return view;
            }
            // Null, empty or unmatched text gives DefaultViewType[0], which is Middle, so
            // reordering that list changes the fallback.
            return DefaultViewType[0];
        }

        /// <summary>
        /// The place of a view's image in the view image list.
        /// </summary>
        public static int ViewTypeImage(View_Type view)
        {
            // The image index is the view's number: Middle 0, Grad 3, SingleChl 32, and the
            // aliases l and m share images 0 and 1; the image list has to hold its images in this
            // numbering.
            return (int)view;
        }
    }
}
