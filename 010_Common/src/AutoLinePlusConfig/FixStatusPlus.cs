using System;
using System.Collections.Generic;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The run-time state of one fixture of a Plus auto line: where it is in the line's states,
    /// its devices, barcodes, step and test IDs, what was started, the results, the PLC link and
    /// the windows and flags the process steps keep for it.
    /// </summary>
    public class FixStatusPlus
    {
        /// <summary>Fixture number, from 1.</summary>
        public int FixtureID { get; set; }

        public LineStatusProgress.alStatusProgress Progres { get; set; } = LineStatusProgress.alStatusProgress.None;

        /// <summary>When each state was last entered (keeps a state from being re-run too often).</summary>
        public Dictionary<LineStatusProgress.alStatusProgress, DateTime> dicExecutionTime { get; set; } = new Dictionary<LineStatusProgress.alStatusProgress, DateTime>();

        public FixMode.Mode Modee { get; set; } = FixMode.Mode.Normal;

        /// <summary>The last error of the fixture, shown in its row (empty: none).</summary>
        public string Errorr { get; set; } = string.Empty;

        /// <summary>Guards state the timer thread and the window share.</summary>
        public readonly object m_locker = new object();

        #region devices and channels
        /// <summary>The devices (ZWJ) the fixture runs on.</summary>
        public List<int> ListDevID { get; set; } = new List<int>();

        /// <summary>Channels by their place in the fixture.</summary>
        public Dictionary<int, Channel> DicChls { get; set; } = new Dictionary<int, Channel>();

        /// <summary>The devices found running when the fixture was checked.</summary>
        public HashSet<int> HsDevIsRuned { get; set; } = new HashSet<int>();

        public List<int> listRuningDev { get; set; } = new List<int>();

        /// <summary>When the fixture's device last came online.</summary>
        public DateTime DevStartOnlineTime { get; set; } = DateTime.MinValue;

        public PlcConnectState PlcState { get; set; } = new PlcConnectState();

        /// <summary>The PLC status words last read, and the same joined as text (the change key).</summary>
        public string[] PlcStatePoint { get; set; } = new string[0];

        public string PlcStateAllPoint { get; set; } = string.Empty;
        #endregion

        #region tray, barcodes and step
        public string TrayCode { get; set; } = string.Empty;

        /// <summary>Process (operation) code handed over by the dispatch system.</summary>
        public string Ops { get; set; } = string.Empty;

        public bool Retest { get; set; } = false;

        public List<BarcodeDefine> ListBarcode { get; set; } = new List<BarcodeDefine>();

        /// <summary>Barcodes by device, as the start sends them.</summary>
        public Dictionary<ushort, List<BarcodeDefine>> DicBarcode { get; set; } = new Dictionary<ushort, List<BarcodeDefine>>();

        public string strBarcodeFilePath { get; set; } = string.Empty;

        public string strStepilePath { get; set; } = string.Empty;

        public string FormationName { get; set; } = string.Empty;

        public Step Step { get; set; }

        /// <summary>Each step: its number, type and how often it runs.</summary>
        public List<Tuple<int, StepType.type, int>> ListStepInfo { get; set; } = new List<Tuple<int, StepType.type, int>>();

        public Dictionary<int, List<StepDefine>> DicStepList { get; set; } = new Dictionary<int, List<StepDefine>>();

        /// <summary>The step file was checked.</summary>
        public bool bCheckStep { get; set; } = false;
        #endregion

        #region start
        public SendStartParam sendStartParam { get; set; }

        /// <summary>Per device: its start was acknowledged.</summary>
        public Dictionary<ushort, bool> DicStartFlag { get; set; } = new Dictionary<ushort, bool>();

        /// <summary>Channels (by place) that are not started.</summary>
        public List<int> listNoStartingChlindex { get; set; } = new List<int>();

        /// <summary>What a third-party system said of each channel before the start.</summary>
        public Dictionary<int, ChannelStatus_ThirdParty> dicChlIDandChannelStatusThirdParty { get; set; } = new Dictionary<int, ChannelStatus_ThirdParty>();

        public DateTime TestBenginTime { get; set; } = DateTime.MinValue;

        public DateTime LastStartDate { get; set; } = DateTime.MinValue;

        /// <summary>Starts of the day, counted from 1 (part of the formation name).</summary>
        public int LastStartIndex { get; set; } = 1;

        /// <summary>Test IDs by channel place.</summary>
        public Dictionary<int, uint> DicTestID { get; set; } = new Dictionary<int, uint>();

        /// <summary>The test IDs last compared (by channel remark), whether one changed, and the formation name then.</summary>
        public Dictionary<string, uint> Temp_ComparedChlTestID { get; set; } = new Dictionary<string, uint>();

        public bool Temp_ComparedChlTestID_IsVariety { get; set; } = false;

        public string Temp_ComparedFormationName { get; set; } = string.Empty;

        /// <summary>Channels ("unit-chl") stopped half-way.</summary>
        public List<string> halfwayStopChl { get; set; } = new List<string>();

        /// <summary>A failed state is run once more before it counts.</summary>
        public bool RunErrorOnlyOnceAgain { get; set; } = false;
        #endregion

        #region prediction
        public bool IsPredictionState { get; set; } = false;

        public List<int> PredictionNgChlindex { get; set; } = new List<int>();
        #endregion

        #region result and export
        /// <summary>Result code per channel place, as sent to the PLC or server.</summary>
        public int[] Result { get; set; } = new int[0];

        public List<FormationResult> listFormationResult { get; set; } = new List<FormationResult>();

        /// <summary>Every channel is sent as NG.</summary>
        public bool SendAllNGFlag { get; set; } = false;

        public bool Exporting { get; set; } = false;

        /// <summary>The run is taken from history (after a restart).</summary>
        public bool IsHistory { get; set; } = false;

        /// <summary>Channel places whose data were uploaded.</summary>
        public List<int> ListUploadChl { get; set; } = new List<int>();

        public DateTime LastFlushTime { get; set; } = DateTime.MinValue;
        #endregion

        #region temperature check
        public bool tempCheck_PrintingAbnormal { get; set; } = false;

        public DateTime tempCheck_StableRecordPoint { get; set; } = DateTime.MinValue;

        public DateTime tempCheck_TimeoutRecordPoint { get; set; } = DateTime.MinValue;
        #endregion

        #region windows
        /// <summary>The fixture's leak-rate, block-up and upgrade windows while one is open (passed by ref to the upgrade logic).</summary>
        public object LeakRateWnd;

        public object BlockUpWnd;

        public object UpgradeWnd;
        #endregion
    }
}
