/*
 * Runs a per-fixture negative-pressure calibration as a state machine. A background test thread
 * (ExecutionTest) checks currentState every 500 ms and calls the step method for it. Each step
 * stores an "ok@…" or "ng@…" record through UpdataStorageState and picks the next state. Pressure
 * readings reach SelectSaveType, which judges them against configured limits, writes CSV files and
 * builds an XLS workbook. Device actions such as the press bed, valves, power and connection are
 * virtual hooks that do nothing here; CreatePressCali picks the subclass by start mode. A second
 * thread flushes queued log text each second and switches the form between production and debug,
 * and each run's record is serialized under a run name kept in NePreCa.ini.
 */
using Common;
using Interface.LeakRate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using static Interface.LeakRate.N2Define;
using NPOI;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.POIFS.FileSystem;
using Network;
using AutoLine.NegativePressCali;

namespace AutoLine
{
    /// <summary>
    /// Base calibration form. It owns the step sequence, the records and the files, while every
    /// device action is a virtual hook that does nothing or reports failure here. A subclass
    /// returned by CreatePressCali has to supply the real device behaviour.
    /// </summary>
    public class NegaPressCali : Form
    {
        #region 原有值
        /// <summary>
        /// First leak-rate reading per channel, taken at LEAK_GetRateValues1. SaveRateValues2Cav
        /// subtracts the second reading from it channel by channel, so it must hold at least as
        /// many entries as that second reading.
        /// </summary>
        protected double[] LeakValues1; //侧漏时第一负压值值1
        /// <summary>
        /// Despite its name, this is filled from the high-vacuum readings of
        /// LEAK_GetVacuumizeValues, not from the blockage step.
        /// </summary>
        protected double[] fBlockupValue; //测堵值
        /// <summary>
        /// Second leak-rate reading, stored before its range check runs, so it is set even when
        /// that check fails.
        /// </summary>
        protected double[] LeakValues2; //侧漏时第二负压值值
        /// <summary>
        /// Low-vacuum readings, stored before they are judged against the lower and upper limits.
        /// </summary>
        protected double[] fLowVaccumValue; // 测低真空值
        protected double fPressHighVac; //高真空设置值
        protected double fPressLowVac; //低真空设置值



        #endregion

        /// <summary>
        /// Run steps in the order the test loop normally walks them. GetReady resets a run and
        /// STEP_END stops the loop. ConfigInformation is only a dictionary key for the settings
        /// snapshot saved with the record, and STEP_NONE is another name for Undefined.
        /// </summary>
        public enum STEP_NO
        {
            Undefined,
            GetReady,
            PressingPress,
            PowerSupply,
            TestNetwork,
            BLOCK_OpenHigh,
            BLOCK_GetValues,
            LEAK_OpenHigh,
            LEAK_GetVacuumizeValues,
            LEAK_CloseHigh,
            LEAK_GetRateValues1,
            LEAK_LeakDelay,
            LEAK_GetRateValues2,
            LEAK_ShowRate,
            Low_OpenLowVacuum,
            Low_GetValues,
            PowerRemoval,
            OpenPpress,
            STEP_END,
            ConfigInformation,
            STEP_NONE = Undefined,
        }
        /// <summary>
        /// Grid rows in display order. GetReady, STEP_END and ConfigInformation are left out, so
        /// records stored under them never appear as rows.
        /// </summary>
        private STEP_NO[] defaultSTEP_NO = 
        {
             STEP_NO.PressingPress,
             STEP_NO.PowerSupply,
             STEP_NO.TestNetwork,
             STEP_NO.BLOCK_OpenHigh,
             STEP_NO.BLOCK_GetValues,
             STEP_NO.LEAK_OpenHigh,
             STEP_NO.LEAK_GetVacuumizeValues,
             STEP_NO.LEAK_CloseHigh,
             STEP_NO.LEAK_GetRateValues1,
             STEP_NO.LEAK_LeakDelay,
             STEP_NO.LEAK_GetRateValues2,
             STEP_NO.LEAK_ShowRate,
             STEP_NO.Low_OpenLowVacuum,
             STEP_NO.Low_GetValues,
             STEP_NO.PowerRemoval,
             STEP_NO.OpenPpress
        };

        /// <summary>
        /// Moment of the first leak-rate reading. The leak rate is computed from the minutes
        /// between this time and the second reading.
        /// </summary>
        DateTime LeakValues1Time = DateTime.MinValue;

        /// <summary>
        /// The timer thread watches this value. production puts the form into automatic mode and
        /// locks the manual controls, while debug unlocks them.
        /// </summary>
        public FixtureStatus.Mode Modee
        {
            get { return _mode; }
            set { _mode = value; }
        }
        private FixtureStatus.Mode _mode;

        public Common.DevType.type DeviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }
        private Common.DevType.type _deviceType;

        public AutoLineSysConfig Config
        {
            get { return _config; }
            set { _config = value; }
        }
        protected AutoLineSysConfig _config = new AutoLineSysConfig();

        public int FixID
        {
            get { return _fixID; }
            set { _fixID = value; }
        }
        private int _fixID;

        //ZWJ ID
        protected byte DevID
        {
            get
            {
                // With several fixtures per device, fixture IDs run on across devices. For
                // example, FixID 7 with FixCountEachDev 4 gives (7-1)/4+1 = device 2. Otherwise
                // the config maps the fixture to a zero-based device and the result is shifted to
                // start at 1.
                if (_config.OneZwjSomeFix)
                {
                    return (byte)((this.FixID - 1) / this.Config.FixCountEachDev + 1);
                }
                else
                {
                    return (byte)(_config.GetDevID(this.FixID) + 1);
                }
            }
        }
        //ZWJ 下夹具ID
        protected int _fixIndexInDev
        {
            get
            {
                // Zero-based layer inside the device: FixID 7 with 4 fixtures per device gives
                // (7-1)%4 = 2, which users see as layer 3. When devices are not shared, every
                // fixture is layer 0.
                if (_config.OneZwjSomeFix)
                {
                    return (this.FixID - 1) % this.Config.FixCountEachDev;
                }
                else
                {
                    return 0;
                }
            }
        }
        //当前ID设备Packet4中位机
        protected Common.Device Dev
        {
            get
            {
                // Returns null whenever the client is missing or not connected, so every caller
                // checks for null before using the device.
                if (this._client == null || !this._client.Connected)
                {
                    return null;
                }
                return this._client.LookForDev(this.DeviceType, (ushort)this.DevID);
            }
        }

        public Network.Client CurClient
        {
            get { return _client; }
            set { _client = value; }
        }

        public delegate void UdpSendDelegate(byte[] msg, string strIP);
        /// <summary>
        /// SendToolSupplyEvent raises this without a null check, so a subscriber must be attached
        /// before power commands are sent.
        /// </summary>
        public event UdpSendDelegate UdpSendEvent;

        public delegate void TipEventHandler(object sender, Interface.LeakRate.EventTip e);
        public event TipEventHandler Tip;

        public delegate void WriteCailStatus(N2Define.DPL_CALI_ERR_CODE errCode);
        /// <summary>
        /// Raised once when the test loop reaches STEP_END, carrying Result. It is also raised
        /// without a null check.
        /// </summary>
        public event WriteCailStatus WaitCailStatusEvent;

        public delegate void NegativeIPToFixDelegate(string strIP, int FixID);
        /// <summary>
        /// Raised without a null check when the connect button links the typed fixture IP to this
        /// fixture ID.
        /// </summary>
        public event NegativeIPToFixDelegate NegativeIPToFixEvent;

        public delegate void ZWJIPToFixIDDelegate(string strzwjIP, int FixID);
        public event ZWJIPToFixIDDelegate ZWJIPToFixIDEvent;

        protected Network.Client _client = null;
        protected Common.SystemSet.StartMode _startMode;

        /// <summary>
        /// Written by the test thread, by the watchdog threads and by reply handlers such as
        /// UDPrecvData. Each of them compares it with the step it expects before acting, so this
        /// shared value is what hands control from one step to the next.
        /// </summary>
        public STEP_NO currentState = STEP_NO.STEP_END;
        /// <summary>
        /// One record per step, in the form "ok@text" or "ng@text". The grid, the Tip event and the
        /// serialized .NePC history all read from it.
        /// </summary>
        private Dictionary<STEP_NO, string> Step_no = new Dictionary<STEP_NO, string>();
        /// <summary>
        /// Counts calls made through UpdateStatus during a run. It is reset only by GetReady and by
        /// the manual reading button.
        /// </summary>
        private int NetworkDataNGCount = 0;
        /// <summary>
        /// Leak CSV that stays open in memory across the leak steps. It is created at the
        /// high-vacuum reading, filled by both rate readings and saved only after the second one,
        /// so those steps must run in that order.
        /// </summary>
        Common.CsvStreamWriter csvRate = null;
        /// <summary>
        /// Set by the full manual test button. It keeps IsAuto true until STEP_END is reached or
        /// the cancel button is pressed.
        /// </summary>
        bool bManualTestAll = false;
        /// <summary>
        /// Set when the manual reading button starts a leak-only run. While it is set, the leak
        /// sequence ends at STEP_END instead of continuing into low vacuum.
        /// </summary>
        bool bManualTestLeak = false;
        /// <summary>
        /// Set by the timer thread from the production mode, not by any button.
        /// </summary>
        bool bAutoTest = false;
        private Thread _thread = null;

        /// <summary>
        /// The last failure code set by a step. It is reset at GetReady and reported through
        /// WaitCailStatusEvent at STEP_END.
        /// </summary>
        protected N2Define.DPL_CALI_ERR_CODE Result = DPL_CALI_ERR_CODE.ERR_1_START;
        /// <summary>
        /// Mode last applied to the form. UpdataState compares against it so the controls are only
        /// switched when the mode changes.
        /// </summary>
        bool bCurrAutoTestState = false;
        /// <summary>
        /// Used to post control updates from the timer thread back to the thread that created the
        /// form.
        /// </summary>
        private SynchronizationContext m_SyncContext = null;
        /// <summary>
        /// Forces UpdataState to apply the current mode once after the timer thread starts, even if
        /// the mode has not changed.
        /// </summary>
        private bool bTheFirstTime = false;

        /// <summary>
        /// Shared by every calibration form. A production run stops at its next loop pass once this
        /// is false.
        /// </summary>
        public static bool IsStartUpLine = false;
        /// <summary>
        /// Fixture IP, taken from Start in production or from the text box when connecting by hand.
        /// </summary>
        protected string _strIP = null;
        /// <summary>
        /// Runs SendConnCmd for the manual connect button. Disconnecting aborts it.
        /// </summary>
        private Thread _threadOnline = null;
        /// <summary>
        /// Watchdog for one pressure request. While it is alive, SendGetNegatPressCmd sends no
        /// further request.
        /// </summary>
        private Thread waitThread = null;
        /// <summary>
        /// Watchdog for one network-wait round. While it is alive, Testline does not reconnect.
        /// </summary>
        private Thread TestNetworkJudgeThread = null;

        /// <summary>
        /// Fallback values, used when a setting is blank or does not parse. Pressures are in kPa
        /// and times in seconds; the leak limit is in kPa per minute.
        /// </summary>
        private const int constNPPluggingValue = 10;
        private const int constNPHighTime = 1;
        private const int constNPLeakValue = 4;
        private const int constNPLeakTime = 1;
        private const int constNPDelayedCloseHigh = 1;
        private const int constNPPressurePreserving = 1;
        private const int constNPTestingTime = 2;
        private const int constNPLeakRatePressL = 70;
        private const int constNPLeakRatePressH = 90;
        private const int constNPLowUpper = 40;
        private const int constNPLowLower = 10;
        private const int constNPLowTime = 1;
        private const int constNPPressPressTime = 5;
        private const int constNPPressOpenTime = 5;

        /// <summary>
        /// Run name in the form "macid-layer-yyMMdd-count". It names the folder and the stem of
        /// every file a run writes.
        /// </summary>
        private string strNegaPressCaliINI = string.Empty;
        /// <summary>
        /// Log lines waiting to be shown in the output box. The timer thread flushes them into the
        /// box once a second.
        /// </summary>
        private List<string> listStr = new List<string>();

        /// <summary>
        /// Number of 10-second rounds spent waiting for the network. After 60 rounds the run fails.
        /// </summary>
        private int TestlineCount = 1;

        #region 快速生产测试手柄
        /// <summary>
        /// Loop flag for the timer thread. Clearing it lets the thread exit within about one
        /// second.
        /// </summary>
        private bool _threadIsRun = true;
        /// <summary>
        /// Settings window opened for a loaded history record. It is replaced each time a record is
        /// loaded.
        /// </summary>
        private ShowConfigWnd scWnd = null;

        #endregion

        #region XLS

        //描述区域
        private readonly int _descriptionRows = 0; //行偏移
        /// <summary>
        /// Description rows are merged across this many columns, which match the 15 data columns 0
        /// to 14.
        /// </summary>
        private readonly int _descriptionAreaCols = 15; //占有列数

        //数据区域
        private readonly int _dataTitleRows = 5; //行偏移

        private readonly int _dataTitleColnums = 0;
        private readonly int _dataColnums = 0;
        /// <summary>
        /// Channel n is written to sheet row 7 + n - 1, so channel 1 lands on row 7.
        /// </summary>
        private readonly int _dataRows = 7; //数据区域 行偏移

        /// <summary>
        /// Built lazily by the first title write of a run and dropped again by GetReady.
        /// </summary>
        private HSSFWorkbook _workbook2003;
        private HSSFSheet _sheetOne;

        /// <summary>
        /// Fill styles for data cells. WriteDataInitDevNumbel refuses to write rows while the green
        /// or yellow style is null.
        /// </summary>
        ICellStyle _styleGreen;
        ICellStyle _styleYellow;
        ICellStyle _styleWhite;


        #endregion

        #region XPLG 静态负压工装测试静态接口

        /// <summary>
        /// Constructor. It only records the start mode and clears the run flags; no thread or
        /// client is started until a test or timer is requested.
        /// </summary>
        public NegaPressCali(Common.SystemSet.StartMode startMode)
        {
            try
            {
                InitializeComponent();
                this.Icon = Common.ProgramImage.Icon;
                // 这里尽量要早建立上下文，不要放到show里去建立
                m_SyncContext = SynchronizationContext.Current;

                // The start mode decides the INI section, whether tooling power is skipped, and
                // the N2 press-bed rule.
                _startMode = startMode;

                bManualTestAll = false;
                bManualTestLeak = false;
                bAutoTest = false;
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        //工厂方法
        public static NegaPressCali CreatePressCali(Common.SystemSet.StartMode mode)
        {
            // Both N2 modes and 简易真空校准 share NegaPressCaliN2, and both 3PT modes share
            // NegaPressCali3PT. Any other mode gets this base form, whose hooks do nothing.
            NegaPressCali cali = null;
            switch (mode)
            {
                case Common.SystemSet.StartMode.负压校准_N2:
                case Common.SystemSet.StartMode.负压校准_XPLG:
                case Common.SystemSet.StartMode.简易真空校准:
                    cali = new NegaPressCaliN2(mode);
                    break;
                case Common.SystemSet.StartMode.负压校准_3PT:
                case Common.SystemSet.StartMode.负压修改_3PT:
                    cali = new NegaPressCali3PT(mode);
                    break;
                default:
                    cali = new NegaPressCali(mode);
                    break;
            }
            return cali;
        }

        /// <summary>
        /// 步骤名称
        /// </summary>
        private string STEP_NOToText(STEP_NO t)
        {
            // Display names for grid rows. Steps that are not shown as rows fall to the default
            // text.
            string strText = "";
            switch (t)
            {
                case STEP_NO.PressingPress:
                    strText = "压合压床";
                    break;
                case STEP_NO.PowerSupply:
                    strText = "工装给电";
                    break;
                case STEP_NO.TestNetwork:
                    strText = "测试网络联通";
                    break;
                case STEP_NO.BLOCK_OpenHigh:
                    strText = "测堵--打开高真空";
                    break;
                case STEP_NO.BLOCK_GetValues:
                    strText = "测堵--获取负压值";
                    break;
                case STEP_NO.LEAK_OpenHigh:
                    strText = "测漏--打开高真空";
                    break;
                case STEP_NO.LEAK_GetVacuumizeValues:
                    strText = "测漏-获取测高真空负压值";
                    break;
                case STEP_NO.LEAK_CloseHigh:
                    strText = "测漏--关闭高真空";
                    break;
                case STEP_NO.LEAK_GetRateValues1:
                    strText = "测漏-获取漏率第一次负压值";
                    break;
                case STEP_NO.LEAK_LeakDelay:
                    strText = "测漏-测漏延时";
                    break;
                case STEP_NO.LEAK_GetRateValues2:
                    strText = "测漏-获取漏率第二次负压值";
                    break;
                case STEP_NO.LEAK_ShowRate:
                    strText = "测漏-计算漏率";
                    break;
                case STEP_NO.Low_OpenLowVacuum:
                    strText = "测低真空-打开低真空";
                    break;
                case STEP_NO.Low_GetValues:
                    strText = "测低真空-获取低真空负压值";
                    break;
                case STEP_NO.PowerRemoval:
                    strText = "工装去电";
                    break;
                case STEP_NO.OpenPpress:
                    strText = "打开压床";
                    break;
                default:
                    strText = "未定义";
                    break;
            }
            return strText;
        }

        /// <summary>
        /// 负压校准实时界面加载
        /// </summary>
        private void NegaPressCali_Load(object sender, EventArgs e)
        {
            try
            {
                // Starts with the first entry selected, which is the blockage reading 测堵.
                cmbGetnegatPress.SelectedIndex = 0;
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// 窗口界面更新
        /// </summary>
        /// <param name="obj"></param>
        private void UpdateInterface(object obj)
        {
            try
            {
               // obj is the boxed bool posted by UpdataState. Its text parses back to true to
               // unlock the controls in debug, or false to lock them in production.
               bool IsEnabled = bool.Parse(obj.ToString());
               UpdataEnabled(IsEnabled);
               UpdataStatusBar();
               UpdataTxtIP();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        private void UpdataEnabled(bool IsEnabled)
        {
            try
            {
                // All operator controls follow one switch, so no manual command can be issued
                // while production mode owns the fixture.
                if (IsEnabled)
                {
                    this.btnOpenPressbed.Enabled = true;
                    this.btnClosePressbed.Enabled = true;
                    this.btnWorkYesSupply.Enabled = true;
                    this.btnWorkNOSupply.Enabled = true;
                    this.btnValveReset.Enabled = true;
                    this.btnOpenHighVacuum.Enabled = true;
                    this.btnCloseHighVacuum.Enabled = true;
                    this.btnOpenLowVacuum.Enabled = true;
                    this.btnCloseLowVacuum.Enabled = true;
                    this.btnOpenPositivePressure.Enabled = true;
                    this.btnClosePositivePressure.Enabled = true;
                    this.cmbGetnegatPress.Enabled = true;
                    this.btnGetnegatPress.Enabled = true;
                    this.btnOnline.Enabled = true;
                    this.btnTest.Enabled = true;

                    // The connect button reads 断开 while connected, and the IP box stays locked
                    // during a live connection.
                    if (this.btnOnline.Text == "断开")
                    {
                        this.txtIP.Enabled = false;
                    }
                    else
                    {
                        this.txtIP.Enabled = true;
                    }
                    this.btnCloseTest.Enabled = true;
                }
                else
                {
                    this.btnOpenPressbed.Enabled = false;
                    this.btnClosePressbed.Enabled = false;
                    this.btnWorkYesSupply.Enabled = false;
                    this.btnWorkNOSupply.Enabled = false;
                    this.btnValveReset.Enabled = false;
                    this.btnOpenHighVacuum.Enabled = false;
                    this.btnCloseHighVacuum.Enabled = false;
                    this.btnOpenLowVacuum.Enabled = false;
                    this.btnCloseLowVacuum.Enabled = false;
                    this.btnOpenPositivePressure.Enabled = false;
                    this.btnClosePositivePressure.Enabled = false;
                    this.cmbGetnegatPress.Enabled = false;
                    this.btnGetnegatPress.Enabled = false;
                    this.btnOnline.Enabled = false;
                    this.btnTest.Enabled = false;
                    this.txtIP.Enabled = false;
                    this.btnCloseTest.Enabled = false;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        private void UpdataStatusBar()
        {
            try
            {
                string strTmp = string.Empty;
                // Shows the device number and the one-based layer, for example "2号设备--第3层" for
                // FixID 7 with 4 fixtures per device.
                strTmp += string.Format("{0}号设备--第{1}层  ", this.DevID.ToString(), (this._fixIndexInDev + 1).ToString());
                if (_mode == FixtureStatus.Mode.debug)
                {
                    strTmp += "调试模式";
                }
                else
                {
                    strTmp += "生产模式";
                }
                this.lblState.Text = strTmp;
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        private void UpdataTxtIP()
        {
            try
            {
                // In production the IP comes from Start, so the box is overwritten to show it.
                if (bAutoTest)
                {
                    this.txtIP.Text = _strIP;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        /// <summary>
        /// 建立Client
        /// </summary>
        private void InitClient()
        {
            try
            {
                // The client is created only on the first call. Later calls reuse it, and the 500
                // ms pause gives it time to start before any command is sent.
                if (_client == null)
                {
                    _client = new Network.Client("127.0.0.1", this, Common.Version.ClientVersion.版本除JL除Ctrl六通道除夹具夹爪和多合一, true);

                    // The subscribed handler is empty, so connection messages have no effect in
                    // this class.
                    _client.OnLineMsg += new Network.NetMsg(_client_OnLineMsg);
                    OutPrintStr("初始化客户端连接");
                    Thread.Sleep(500);
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        public void StartOnTimeThread()
        {
            try
            {
                // Guards against a second timer thread. A running one is left as it is.
                if (!IsRunning)
                {
                    this.OnTimeThread();
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        public void AutoCloseOnTimeThread()
        {
            try
            {
                // Stops the timer thread only when it is serving automatic mode. The connection is
                // closed either way.
                if (this.IsRunning && this.bAutoTest)
                {
                    _threadIsRun = false;
                }
                this.StopConn();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        public void ManualCloseOnTimeThread()
        {
            try
            {
                // The manual counterpart, called when the form is hidden. It leaves a production
                // timer running.
                if (this.IsRunning && !this.bAutoTest)
                {
                    _threadIsRun = false;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        public bool IsRunning
        {
            get
            {
                // True only while a timer thread exists and is alive, so a thread that has already
                // exited allows a new one to start.
                if (_thread == null)
                {
                    return false;
                }

                if (_thread.IsAlive)
                {
                    return true;
                }
                return false;
            }
        }

        private void OnTimeThread()
        {
            try
            {
                // Background thread, so it does not keep the process alive on exit.
                _thread = new Thread(RunOnTimeThread);
                _thread.IsBackground = true;
                _thread.Start();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        //开线程
        private void RunOnTimeThread()
        {
            try
            {
                // Draws the empty grid before the loop so the rows exist as soon as the thread
                // starts.
                updateGridView();
                bTheFirstTime = true;

                _threadIsRun = true;
                // Each pass flushes queued log text, then re-applies the mode if it changed. The
                // one-second sleep sets how quickly both show up.
                while (_threadIsRun)
                {
                    //定时输出
                    RefreshOutPutOnTime();
                    //定时状态转换
                    UpdataState();
                    // Sets the flush period; a log line can wait up to about a second before it
                    // appears in the box.
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Common.LogNegaPress.LogHit("负压校准-定时线程退出");
            }
            catch (Exception e)
            {
                Common.LogNegaPress.LogError("负压校准-定时线程异常：" + e.Message);
            }
        }

        /// <summary>
        /// 定时输出
        /// </summary>
        private void RefreshOutPutOnTime()
        {
            try
            {
                // A null message tells OutPrint to flush buffered lines into the box rather than
                // queue a new one.
                this.OutPrintStr(null);
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        /// <summary>
        /// 控制状态
        /// </summary>
        private void UpdataState()
        {
            try
            {
                // Switching to production sets bAutoTest, which the test loop and IsAuto read.
                // Switching back clears it, which ends a production run at the loop's next check.
                if (_mode == FixtureStatus.Mode.production)
                {
                    if ((!bCurrAutoTestState) || bTheFirstTime)
                    {
                        bAutoTest = true;
                        // Post queues the update on the UI thread without waiting. The false
                        // argument locks the controls.
                        m_SyncContext.Post(UpdateInterface, false); //更新窗体
                        bCurrAutoTestState = true;
                        bTheFirstTime = false;
                    }
                }
                else
                {
                    if (bCurrAutoTestState || bTheFirstTime)
                    {
                        bAutoTest = false;
                        m_SyncContext.Post(UpdateInterface, true); //更新窗体
                        bCurrAutoTestState = false;
                        bTheFirstTime = false;
                    }
                }

            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private delegate void FlushGridView();
        private void updateGridView()
        {
            try
            {
                if (this.dataGridViewNegativePressCali.InvokeRequired)
                {
                    FlushGridView fg = new FlushGridView(this.updateGridView);
                    // Invoke blocks until the UI thread has rebuilt the grid, so callers see the
                    // new rows once it returns.
                    this.Invoke(fg);
                }
                else
                {
                    FlushUpdateGridView();
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void FlushUpdateGridView()
        {
            try
            {
                // Rows are rebuilt from scratch each time, so the grid always mirrors Step_no
                // exactly.
                this.dataGridViewNegativePressCali.Rows.Clear();
                foreach (STEP_NO state in defaultSTEP_NO)
                {
                    int rowindex = this.dataGridViewNegativePressCali.Rows.Add();
                    DataGridViewRow row = this.dataGridViewNegativePressCali.Rows[rowindex];
                    row.Cells[this.colName.Name].Value = STEP_NOToText(state);
                    if (this.Step_no == null)
                    {
                        this.Step_no = new Dictionary<STEP_NO, string>();
                    }
                    // Only the first two '@' fields are used: the status and the text after the
                    // first '@'. Any later '@' cuts the text shown.
                    if (this.Step_no.ContainsKey(state))
                    {
                        //set color
                        string[] strValues = this.Step_no[state].Split('@');
                        // Image 0 marks a passed step. Every other recorded status, not just "ng",
                        // gets image 1.
                        if (strValues[0] == "ok")
                        {
                            row.Cells[this.colAdopt.Name].Value = imageList1.Images[0];
                        }
                        else
                        {
                            row.Cells[this.colAdopt.Name].Value = imageList1.Images[1];
                        }

                        if (strValues.Length >= 2)
                        {
                            row.Cells[this.colResult.Name].Value = strValues[1];
                            row.Cells[this.colResult.Name].ToolTipText = strValues[1];
                        }
                    }
                    else
                    {
                        row.Cells[this.colResult.Name].Value = "";
                        // Steps not yet recorded get a blank white square and an empty result.
                        row.Cells[this.colAdopt.Name].Value = color(Color.White);
                    }

                }
            }
            catch (Exception err)
            {
                Common.LogNegaPress.LogError("表格刷新异常：" + err.Message);
            }
        }

        private Bitmap color(Color r)
        {
            // Makes a plain 16×16 square of one colour for cells that have no status image.
            Bitmap loB = new Bitmap(16, 16);
            Graphics g = System.Drawing.Graphics.FromImage(loB);
            SolidBrush sb = new System.Drawing.SolidBrush(r);
            g.FillRectangle(sb, 0, 0, 16, 16);
            return loB;
        }


        private delegate void FlushString(string a);


        public void OutPrintStr(string str)
        {
            try
            {
                // Before the window handle exists, text can only be queued. Afterwards, calls from
                // other threads are marshalled synchronously onto the UI thread.
                if (this.IsHandleCreated)
                {
                    if (txtOutput.InvokeRequired)
                    {
                        FlushString fg = new FlushString(this.OutPrintStr);
                        this.Invoke(fg, new object[] { str });
                    }
                    else
                    {
                        // On the UI thread, OutPrint only queues a non-empty message; the timer
                        // thread's null call puts it on screen.
                        OutPrint(str);
                    }
                }
                else
                {
                    if (this.listStr == null)
                    {
                        this.listStr = new List<string>();
                    }

                    // Empty text is dropped here, so nothing is logged for it.
                    if (string.IsNullOrWhiteSpace(str))
                    {
                        return;
                    }
 
                    Common.LogNegaPress.LogHit(string.Format("夹具号{0} {1}", this._fixID.ToString(), str));

                    string strTime = string.Format("[{0}]:", DateTime.Now.ToString());                    
                    this.listStr.Add(strTime + str);
                    // Caps the pre-handle queue: at 500 entries the oldest 100 are removed,
                    // leaving 400.
                    if (this.listStr.Count() >= 500)
                    {
                       this.listStr.RemoveRange(0, 100); 
                    }
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void OutPrint(string strMsg)
        {
            try
            {
                if (this.listStr == null)
                {
                    this.listStr = new List<string>();
                }

                if (string.IsNullOrWhiteSpace(strMsg))
                {
                    if ((this.txtOutput.Lines.Count() + this.listStr.Count()) >= 500)
                    {
                        // The box is made editable only for the deletion and then locked again.
                        this.txtOutput.ReadOnly = false;
                        this.txtOutput.SelectionStart = 0;
                        this.txtOutput.SelectionLength = this.txtOutput.GetFirstCharIndexFromLine((this.txtOutput.Lines.Count() + this.listStr.Count() - 499)); //从文件头开始，往下算499行
                        this.txtOutput.SelectedText = string.Empty;//执行删除操作
                        this.txtOutput.ReadOnly = true;
                    }

                    if (this.listStr.Count() > 0)
                    {
                        for (int i = 0; i < this.listStr.Count(); i++)
                        {
                           // Each entry gets a blank line after it. The queued entry itself is
                           // changed too, but the queue is cleared right after.
                           this.txtOutput.AppendText(this.listStr[i] += "\r\n\r\n");
                        }
                    }

                    this.listStr.Clear();
                }
                else
                {
                    // Non-empty messages go to the log file at once but only reach the box on the
                    // next flush.
                    Common.LogNegaPress.LogHit(string.Format("夹具号{0} {1}", this._fixID.ToString(), strMsg));

                    string strTime = string.Format("[{0}]:", DateTime.Now.ToString());
                    this.listStr.Add(strTime + strMsg);
                }
            }
            catch (Exception err)
            {
                Common.LogNegaPress.LogError("打印输出信息异常：" + err.Message);
            }
        }

        /// <summary>
        /// 日记开关及中位机IP
        /// </summary>
        /// <param name="strLog"></param>
        private void btnLog(string strLog)
        {
            try
            {
                // Logs which button was pressed and makes sure the network client exists before
                // the button's action runs.
                this.OutPrintStr(string.Format("操作台--<{0}>", strLog));
                this.InitClient();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        #endregion

        #region 日志专用 右键清空与查看历史日志

        /// <summary>
        /// 清空
        /// </summary>
        private void MenuItemEmpty_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtOutput == null)
                {
                    return;
                }

                this.txtOutput.Clear();

            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        /// <summary>
        /// 查看当前日志
        /// </summary>
        private void MenuItemHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // Today's log file is named NegaPressyyyyMMdd.log under LogData\NegaPress. If it
                // does not exist, Explorer is pointed at LogData instead.
                string path = System.Windows.Forms.Application.StartupPath + "\\LogData\\" + string.Format("NegaPress\\NegaPress{0:D4}{1:D2}{2:D2}.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                if (File.Exists(path))
                {
                    Process.Start("Explorer", "/select," + path);
                }
                else
                {
                    path = System.Windows.Forms.Application.StartupPath + "\\LogData\\";
                    Process.Start("Explorer", "/select," + path);
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        #endregion

        #region 状态转换及状态保存
        protected void UpdateStatus(STEP_NO NextStatus, string str, bool isSuccess = false)
        {
            // Acts only during a run. The retry counter is called before isSuccess is checked, so
            // each call counts even on success. From the third call on, the step advances whatever
            // isSuccess says.
            if (IsAuto() && (IsOverRetryTimes() || isSuccess))
            {
                this.UpdataStorageState(currentState, str);
                currentState = NextStatus;
            }
        }
        protected void UpdataStorageState(STEP_NO State, string str)
        {
            try
            {
                // Overwrites any earlier record for the same step. The string must be "ok@text" or
                // "ng@text"; a status with no '@' makes the tip lookup throw, and that is caught
                // here.
                this.Step_no[State] = str;
                OutPrintStr(str);
                updateGridView();

                string[] strValues = str.Split('@');
                if (strValues[0] == "ok")
                {
                    if (this.Tip != null)
                    {
                        // Listeners get the step name and the text after '@'. The last argument is
                        // true only for "ng" records, so other statuses raise no tip.
                        this.Tip.Invoke(this, new EventTip(this._fixID, string.Format("{0}--{1}", STEP_NOToText(State), strValues[1]), false));
                    }
                }
                else if (strValues[0] == "ng")
                {
                    if (this.Tip != null)
                    {
                        this.Tip.Invoke(this, new EventTip(this._fixID, string.Format("{0}--{1}", STEP_NOToText(State), strValues[1]), true));
                    }
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        protected string GetTime()
        {
            // Same stamp format as the output box, for example "[…]:" before each record text.
            return string.Format("[{0}]:", DateTime.Now.ToString());
        }

        #endregion
        #region 基础按键函数

        ///<summary>
        ///打开压床
        ///<summary>
        private void btnOpenPressbed_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnLog(this.btnOpenPressbed.Text);

                this.OutPrintStr("打开压床前，先自动工装去电");
                // Tooling power is removed and given half a second before the bed opens.
                WorkSupply(false);                
                Thread.Sleep(500);

                this.OpenPressbed();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void OpenPressbed()
        {
            try
            {
                //自动模式不执行
                if (_mode == FixtureStatus.Mode.production)
                {
                    // In production the bed is opened from outside. The step is marked passed and
                    // the run ends here.
                    this.UpdataStorageState(STEP_NO.OpenPpress, "ok@" + this.GetTime() + "自动模式下由外部打开压床，跳过该步骤");
                    this.currentState = STEP_NO.STEP_END;
                    return;
                }

                //N2手动模式不执行（切拉时人员多容易安全事故）
                if (_mode == FixtureStatus.Mode.debug && _startMode == Common.SystemSet.StartMode.负压校准_N2)
                {
                    // In debug under 负压校准_N2 the bed is never opened automatically; the step is
                    // skipped and the run ends.
                    this.UpdataStorageState(STEP_NO.OpenPpress, "ok@" + this.GetTime() + "N2手动测试，不自动打开压床，跳过该步骤(切拉时人员多容易安全事故)");
                    this.currentState = STEP_NO.STEP_END;
                    return;
                }

                // Without a connected device the method returns without changing state, so a
                // running loop calls it again 500 ms later.
                Common.Device dev = Dev;
                if (dev == null)
                {
                    return;
                }

                // Which branch runs depends on the subclass's bed-state checks. A bed that is
                // neither closed nor open counts as running and is refused.
                if (IsPressBedClosed(dev))
                {
                    OutPrintStr(string.Format("发送打开压床指令"));
                    SendBedOpenCloseCtrl(true);

                    // Outside a run the open command is sent without waiting or verifying.
                    if (IsAuto())
                    {
                        int nPressOpenTime = constNPPressOpenTime;
                        // A non-integer or blank setting falls back to 5 seconds.
                        if (!int.TryParse(ToDisplayValue(_config.NPPressOpenTime, Common.Unit.UnitIndex.时间秒), out nPressOpenTime))
                        {
                            nPressOpenTime = constNPPressOpenTime;
                            OutPrintStr(string.Format("压床张开等待验证时间--设置格式有误，使用默认值" +"{0}秒", nPressOpenTime));
                        }
                        else
                        {
                            OutPrintStr(string.Format("压床张开等待验证时间" + "{0}秒", nPressOpenTime));
                        }
                        // Blocks the test thread for the whole wait, so the loop does nothing else
                        // until the bed is checked again.
                        ThreadSleep(nPressOpenTime);

                        // Either outcome ends the run, because opening the bed is the last step;
                        // only the record and Result differ.
                        if (IsPressBedOpened(dev))
                        {
                            this.UpdataStorageState(STEP_NO.OpenPpress, "ok@" + this.GetTime() + "压床打开成功");
                            this.currentState = STEP_NO.STEP_END;
                        }
                        else
                        {
                            this.UpdataStorageState(STEP_NO.OpenPpress, "ng@" + this.GetTime() + "压床打开失败");
                            this.currentState = STEP_NO.STEP_END;
                            this.Result = DPL_CALI_ERR_CODE.ERR_1_OPENBED;
                        }
                    }
                }
                else if (IsPressBedOpened(dev))
                {
                    // Opening an already open bed counts as a pass.
                    OutPrintStr(string.Format("夹具已经是打开状态，不发送打开压床指令"));
                    if (IsAuto())
                    {
                        this.UpdataStorageState(STEP_NO.OpenPpress, "ok@" + this.GetTime() + "夹具已经是打开状态，不发送打开压床指令");
                        this.currentState = STEP_NO.STEP_END;
                    }
                }
                else
                {
                    OutPrintStr(string.Format("夹具是运行状态，不发送打开压床指令"));
                    if (IsAuto())
                    {
                        this.UpdataStorageState(STEP_NO.OpenPpress, "ng@" + this.GetTime() + "夹具是运行状态，不发送打开压床指令");
                        this.currentState = STEP_NO.STEP_END;
                    }
                }

            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }

        }

        ///<summary>
        ///闭合压床
        ///<summary>
        private void btnClosePressbed_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnLog(this.btnClosePressbed.Text);

                this.ClosePressbed();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void ClosePressbed()
        {
            try
            {
             
                //自动模式不执行
                if (_mode == FixtureStatus.Mode.production)
                {
                    // In production the bed is closed from outside, so the run goes straight on to
                    // power.
                    this.UpdataStorageState(STEP_NO.PressingPress, "ok@" + this.GetTime() + "自动模式下由外部闭合压床，跳过该步骤");
                    this.currentState = STEP_NO.PowerSupply;
                    return;
                }

                // As with opening, a missing device leaves the state as it is, and the loop
                // retries.
                Common.Device dev = Dev;          
                if (dev == null)
                {
                    return;
                }

                // The close command is sent only when the bed reports open; the other two branches
                // never send it.
                if (IsPressBedOpened(dev))    //闭合压床
                {
                    OutPrintStr(string.Format("发送闭合压床指令"));
                    SendBedOpenCloseCtrl(false);

                    if (IsAuto())
                    {
                        int nPressPressTime = constNPPressPressTime;
                        // A non-integer or blank setting falls back to 5 seconds.
                        if (!int.TryParse(ToDisplayValue(_config.NPPressPressTime, Common.Unit.UnitIndex.时间秒), out nPressPressTime))
                        {
                            nPressPressTime = constNPPressPressTime;
                            OutPrintStr(string.Format("压床闭合等待验证时间--设置格式有误，使用默认值" + "{0}秒", nPressPressTime));
                        }
                        else
                        {
                            OutPrintStr(string.Format("压床闭合等待验证时间" + "{0}秒", nPressPressTime));
                        }
                        ThreadSleep(nPressPressTime);

                        // A bed that fails to close ends the run at once. No power or valve step
                        // runs, and Result becomes ERR_2_PRESSINGBED.
                        if (IsPressBedClosed(dev))
                        {
                            this.UpdataStorageState(STEP_NO.PressingPress, "ok@" + this.GetTime() + "压床闭合成功");
                            this.currentState = STEP_NO.PowerSupply;
                        }
                        else
                        {
                            this.UpdataStorageState(STEP_NO.PressingPress, "ng@" + this.GetTime() + "压床闭合失败");
                            this.currentState = STEP_NO.STEP_END;
                            this.Result = DPL_CALI_ERR_CODE.ERR_2_PRESSINGBED;
                        }
                    }

                }
                else if (IsPressBedClosed(dev))
                {
                    // An already closed bed counts as a pass and the run continues to power.
                    OutPrintStr(string.Format("夹具已经是闭合状态，不发送闭合压床指令"));
                    if (IsAuto())
                    {
                        this.UpdataStorageState(STEP_NO.PressingPress, "ok@" + this.GetTime() + "夹具已经是闭合状态，不发送闭合压床指令");
                        this.currentState = STEP_NO.PowerSupply;
                    }

                }
                else
                {
                    // A running fixture is refused and the run ends, as for a failed close.
                    OutPrintStr(string.Format("夹具是运行状态，不发送闭合压床指令"));
                    if (IsAuto())
                    {
                        this.UpdataStorageState(STEP_NO.PressingPress, "ng@" + this.GetTime() + "夹具是运行状态，不发送闭合压床指令");
                        this.currentState = STEP_NO.STEP_END;
                        this.Result = DPL_CALI_ERR_CODE.ERR_2_PRESSINGBED;
                    }
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Base versions report neither closed nor open, so without an override every bed step
        /// takes the running branch.
        /// </summary>
        protected virtual  bool IsPressBedClosed(Common.Device dev)
        {
            return false;
        }
        protected virtual bool IsPressBedOpened(Common.Device dev)
        {
            return false;
        }
        /// <summary>
        /// Receives true to open the bed and false to close it.
        /// </summary>
        protected virtual void SendBedOpenCloseCtrl(bool isOpen)
        { }

        ///<summary>
        ///阀门复位
        ///<summary>
        private void btnValveReset_Click(object sender, EventArgs e)
        {

            try
            {
                this.btnLog(this.btnValveReset.Text);

                // Closes all three valves. ValveReset does the same before power removal in a run.
                OutPrintStr("闭合高真空，闭合低真空，闭合微正压");
                this.ValveReset();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        private void ValveReset()
        {
            try
            {
                // Closes high vacuum first, then low vacuum, then positive pressure.
                CloseHighVacuum();
                CloseLowVacuum();
                ClosePositivePressure();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        ///<summary>
        ///打开高真空
        ///<summary>
        private void btnOpenHighVacuum_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnLog(this.btnOpenHighVacuum.Text);
                this.OpenHighVacuum();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        //打开高真空
        protected virtual string OpenHighVacuum()
        {
            // The returned text is stored in the step record by the blockage and leak steps, so an
            // override's message shows in the grid.
            return string.Empty;
        }

        ///<summary>
        ///闭合高真空
        ///<summary>
        private void btnCloseHighVacuum_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnLog(this.btnCloseHighVacuum.Text);
                this.CloseHighVacuum();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        //闭合高真空
        protected virtual string CloseHighVacuum()
        {
            string strRetInfo = string.Empty;
            try
            {
                // Sends the high-vacuum switch command with open=false and returns the hook's
                // text. LEAK_CloseHigh puts that text in its record.
                strRetInfo = SendBedCtrl(Common.Device.PlcStatus24Ch.StatusType.关闭高真空2点状态或者开关1, Common.PlcStatus.CtrlType.打开闭合, "高真空", false);
            }
            catch (Exception err)
            {
                Common.LogNegaPress.LogError("闭合高真空异常：" + err.Message);
            }
            return strRetInfo;
        }

        ///<summary>
        ///打开低真空
        ///<summary>
        private void btnOpenLowVacuum_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnLog(this.btnOpenLowVacuum.Text);
                this.OpenLowVacuum();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        //打开低真空
        protected virtual void OpenLowVacuum()
        {
        }

        ///<summary>
        ///闭合低真空
        ///<summary>
        private void btnCloseLowVacuum_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnLog(this.btnCloseLowVacuum.Text);
                this.CloseLowVacuum();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        //闭合低真空
        protected virtual void CloseLowVacuum()
        {
        }

        ///<summary>
        ///打开微正压
        ///<summary>
        private void btnOpenPositivePressure_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnLog(this.btnOpenPositivePressure.Text);
                this.OpenPositivePressure();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        //打开微正压
        protected virtual void OpenPositivePressure()
        {
        }

        ///<summary>
        ///闭合微正压
        ///<summary>
        private void btnClosePositivePressure_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnLog(this.btnClosePositivePressure.Text);
                this.ClosePositivePressure();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        /// 闭合微正压
        protected virtual void ClosePositivePressure()
        {
        }

        //打开、闭合
        protected virtual string SendBedCtrl(object statusType, Common.PlcStatus.CtrlType ctrlType, string strCtrlType, bool bOpen)
        {
            // The base version sends nothing and returns empty text.
            return string.Empty;
        }

        #endregion
        #region 联机与获取负压
        /// <summary>
        ///联机与测试负压
        /// </summary>
        private void btnOnline_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnLog(this.btnOnline.Text);

                    // Takes the IP from the box every time, whether connecting or disconnecting.
                    _strIP = this.txtIP.Text;
                    // The button text is the toggle state: 联机 means not connected.
                    if (this.btnOnline.Text == "联机")
                    {
                        this.btnOnline.Text = "断开";
                        this.txtIP.Enabled = false;
                        // Closes any earlier connection before listening again, so only one
                        // listener is open at a time.
                        StopConn();
                        StartLinstening();
                        // Raised directly, so a subscriber must be attached before this button can
                        // connect.
                        this.NegativeIPToFixEvent(_strIP, this.FixID);
                        // The connection command is sent on a background thread so the UI does not
                        // block.
                        _threadOnline = new Thread(new ThreadStart(Online));
                        _threadOnline.IsBackground = true;
                        _threadOnline.Start();
                    }
                    else if (btnOnline.Text == "断开")
                    {
                        this.btnOnline.Text = "联机";
                        this.txtIP.Enabled = true;
                        this.StopConn();

                        if (this._threadOnline != null && this._threadOnline.IsAlive)
                        {
                            // Aborts a connect attempt still in progress. Online catches the abort
                            // and logs it.
                            this._threadOnline.Abort();
                            this._threadOnline = null;
                        }
                    }

                }
            catch (Exception err)
            {
                OutPrintStr(string.Format("联机异常：{0}", err.Message));
            }
        }

        private void Online()
        {
            try
            {
                // Any exception from the connection hook is logged, so the thread ends quietly.
                this.SendConnCmd();
            }
            catch (System.Threading.ThreadAbortException)
            {
                Common.LogFile.LogHit("联机：中断线程");
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        /// <summary>
        /// 检查IP
        /// </summary>
        private void txtIP_Leave(object sender, EventArgs e)
        {
            try
            {
                // An invalid address shows an error and returns focus to the box. The text is
                // kept, not cleared.
                if (Common.ValueValidate.IsIP(this.txtIP.Text) == false)
                {
                    MessageBox.Show(Common.Resource.Resource.LNegative0Show1, Common.Resource.Resource.error, MessageBoxButtons.OK,MessageBoxIcon.Error);
                    this.txtIP.Focus();
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }


        /// <summary>
        /// Connection hooks, empty in the base form. StopConn is called before each new listen and
        /// when the test thread finishes.
        /// </summary>
        protected virtual void StopConn()
        { }
        protected virtual void StartLinstening()
        { }
        // 发送查询联机指令  
        public virtual void SendConnCmd()
        { }

        /// <summary>
        /// Sends the pressure request. Replies are expected to reach SelectSaveType while
        /// currentState still names the requesting step.
        /// </summary>
        public virtual void SendGetFPressCmd()
        { }
        /// <summary>
        /// The base version never reports a broken link.
        /// </summary>
        public virtual bool IsConnBreak()
        {
            return false;
        }

        //手动：获取负压
        private void btnGetnegatPress_Click(object sender, EventArgs e)
        {
            // Each press outside a run starts a new run name and clears the step record. Blockage and low vacuum
            // take one reading with no run flag set, so IsAuto is false; the state only tells the
            // reply handler which step the reading belongs to. Leak runs the leak part of the
            // sequence on the test thread.
            try
            {
                btnLog(this.btnGetnegatPress.Text);

                // Refused while any run is active, so a single reading cannot interleave with a
                // sequence.
                if (IsAuto())
                {
                    OutPrintStr("正在执行测试中");
                    return;
                }

                //初始化
                this.strNegaPressCaliINI = ReadININePreCa(true);
                // Clears the record and leak CSV so the reading starts clean, and resets the retry
                // counter.
                this.Step_no = new Dictionary<STEP_NO, string>();
                this.csvRate = null;
                this.NetworkDataNGCount = 0;
                this.updateGridView();
                // The choice is matched on the item text, which must stay equal to the combo box
                // items.
                if (this.cmbGetnegatPress.Text == "测堵")
                {
                    // Jumps straight to the reading step, with no vacuum valves opened first.
                    this.currentState = STEP_NO.BLOCK_GetValues;
                    this.SendGetNegatPressCmd();
                }
                else if (this.cmbGetnegatPress.Text == "测漏")
                {
                    this.currentState = STEP_NO.LEAK_OpenHigh;
                    // The leak sequence runs on its own thread starting at LEAK_OpenHigh, and a
                    // second press is refused while it runs.
                    if (!bManualTestLeak)
                    {
                        bManualTestLeak = true;
                        ThreadStartTest();
                    }
                    else
                    {
                        OutPrintStr("正在执行测试中");
                    }
                }
                else if (this.cmbGetnegatPress.Text == "测低真空")
                {
                    // Jumps straight to the reading step, with no low-vacuum opening or wait
                    // first.
                    this.currentState = STEP_NO.Low_GetValues;
                    this.SendGetNegatPressCmd();
                }
                else
                {
                    MessageBox.Show(Common.Resource.Resource.LNegative0Show2, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error); //负压获取类型有误
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void SendGetNegatPressCmd()
        {
            try
            {
                // The run loop calls this every 500 ms while in a reading step. This guard makes
                // it one request per 10-second watchdog.
                if (this.waitThread != null && this.waitThread.IsAlive)
                {
                    return;
                }

                // In production or a full manual run the failure is recorded and the run moves on
                // to power removal. Otherwise only a message is printed and the state is left as
                // it is.
                if (IsConnBreak())
                {
                    OutPrintStr("没有连接负压工装");
                    if (_mode == FixtureStatus.Mode.production || this.bManualTestAll)
                    {
                        this.UpdataStorageState(this.currentState, "ng@" + this.GetTime() + "没有连接负压工装");
                        this.currentState = STEP_NO.PowerRemoval;
                    }
                    return;
                }

                // The request goes out before the watchdog starts, so the watchdog's 10 seconds
                // include the reply time.
                SendGetFPressCmd();

                this.waitThread = new Thread(new ThreadStart(WaitTCPDataThread));
                this.waitThread.IsBackground = true;
                this.waitThread.Start();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }


        protected bool IsOverRetryTimes()
        {
            bool bOver = false;
            // Counts every call. The result becomes true on the third call and stays true until
            // the counter is reset.
            NetworkDataNGCount++;
            if (NetworkDataNGCount >= 3)
            {
                bOver = true;
            }
            return bOver;
        }

        /// <summary>
        /// byte[] 转16进制格式 带空格
        /// </summary>
        /// <param name="byteArray">byte[] 待转换成16进制的数组</param>
        /// <returns>16进制格式</returns>
        public string bytetohex(byte[] byteArray)
        {
            try
            {
                //定义StringBuilder
                StringBuilder sb = new StringBuilder();
                // Each byte becomes two lowercase hex digits and a space, for example {0x0A, 0xFF}
                // gives "0a ff " with a trailing space.
                for (int i = 0; i < byteArray.Length; i++)
                {
                    sb.Append(byteArray[i].ToString("x2") + " ");
                }
                return sb.ToString();
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return string.Empty;
            }
        }



        protected void SelectSaveType(double[] fValue, STEP_NO t)
        {
            try
            {
                // Dispatches a reading to its judging method by step. The three leak steps share
                // SaveStepLeak, which branches on currentState rather than on t.
                switch (t)
                {
                    // Blockage readings: on pass the run continues to the leak part, on fail it
                    // goes to power removal.
                    case STEP_NO.BLOCK_GetValues:       //测堵
                        SaveStepBlock(fValue);
                        break;
                    // The non-reading leak states fall through below without saving.
                    case STEP_NO.LEAK_GetVacuumizeValues:   //测漏-获取测高真空负压值
                        SaveStepLeak(fValue);
                        break;
                    case STEP_NO.LEAK_GetRateValues1:
                        SaveStepLeak(fValue);
                        break;
                    case STEP_NO.LEAK_GetRateValues2:
                        SaveStepLeak(fValue);
                        break;
                    case STEP_NO.Low_GetValues:
                        SaveStepLowVaccum(fValue);
                        break;
                    case STEP_NO.LEAK_OpenHigh:
                        break;
                    case STEP_NO.LEAK_CloseHigh:
                        break;
                    case STEP_NO.LEAK_LeakDelay:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private bool FilePath(string Name, ref string strFilePath)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this._config.NPSavePath))
                {
                    return false;
                }

                // Files go to a folder named after the run, under NPSavePath. The folder is
                // created if missing.
                string strDefaultFilePath = string.Format("{0}\\{1}", this._config.NPSavePath, strNegaPressCaliINI);
                if (!Directory.Exists(strDefaultFilePath))
                {
                    Directory.CreateDirectory(strDefaultFilePath);
                }

                // For example, the result is <NPSavePath>\<run>\<run>-测堵.csv. A blank save path
                // returns false and no folder is made.
                strFilePath = string.Format("{0}\\{1}-{2}.csv", strDefaultFilePath, strNegaPressCaliINI, Name);

                return true;
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("负压校准时创建保存路径异常：" + err.ToString());
                return false;
            }
        }

        private void SaveStepBlock(double[] fValue)
        {
            try
            {
                bool ret = false;
                string strOut = string.Empty;
                string strTime = DateTime.Now.ToLongTimeString().ToString();
                string strPath = string.Empty;

                // Missing save path fails the step: ERR_5_BLOCK and straight to power removal.
                if (!this.FilePath("测堵", ref strPath))
                {
                    this.Result = DPL_CALI_ERR_CODE.ERR_5_BLOCK;
                    UpdataStorageState(currentState, "ng@" + this.GetTime() + "测堵时,创建保存路径失败");
                    this.currentState = STEP_NO.PowerRemoval;
                    return;
                }

                // The P0 setting is converted for display first. A blank or unparsable value falls
                // back to 10 kPa.
                string strNPPluggingValue = ToDisplayValue(this._config.NPPluggingValue, Common.Unit.UnitIndex.负压);
                double dConfigValue = 1;
                if (!double.TryParse(strNPPluggingValue, out dConfigValue))
                {
                    dConfigValue = constNPPluggingValue;
                    OutPrintStr(string.Format("P0(测堵判断压力)--设置格式有误，使用默认值{0}Kpa", dConfigValue));
                }

                // False here means writing the file threw. A reading that fails its limit comes
                // back through ret instead.
                if (!SaveBlockCsv(strPath, fValue, strTime, dConfigValue, ref strOut, ref ret))
                {
                    this.Result = DPL_CALI_ERR_CODE.ERR_5_BLOCK;
                    UpdataStorageState(currentState, "ng@" + this.GetTime() + "测堵时,保存测堵负压值 csv xls格式文件失败");
                    this.currentState = STEP_NO.PowerRemoval;
                    return;
                }

                // One failing channel fails the whole step. All channels passing moves the run on
                // to the leak part.
                if (ret)
                {
                    this.Result = DPL_CALI_ERR_CODE.ERR_5_BLOCK;
                    UpdataStorageState(currentState, "ng@" + this.GetTime() + strOut);
                    this.currentState = STEP_NO.PowerRemoval;
                }
                else
                {
                    UpdataStorageState(currentState, "ok@" + this.GetTime() + strOut);
                    this.currentState = STEP_NO.LEAK_OpenHigh;
                }
            }
            catch (Exception err)
            {
                // Any exception is treated as a blockage failure, so the run still reaches power
                // removal.
                this.Result = DPL_CALI_ERR_CODE.ERR_5_BLOCK;
                UpdataStorageState(currentState, "ng@" + this.GetTime() + "测堵时,保存测堵负压值失败");
                this.currentState = STEP_NO.PowerRemoval;
                Common.LogNegaPress.LogError(string.Format("负压校准--保存测堵负压值，异常：{0}", err.Message));
            }
        }

        /// <summary>
        /// 保存测堵负压值 csv xls格式文件
        /// </summary>
        private bool SaveBlockCsv(string strFilePath, double[] fValue, string strTime, double dConfigValue, ref string strOut, ref bool IsNg)
        {
            try
            {
                //XLS
                WriteTitleMeasuringPlug(string.Format("测堵(标准值>{0}Kpa)", dConfigValue));

                // Cells are addressed from 1: row 1 holds headers, and channel i (0-based) goes to
                // row i + 2.
                Common.CsvStreamWriter Csv = new Common.CsvStreamWriter(strFilePath);

                Csv[1, 1] = "设备ID";
                Csv[1, 2] = "层号";
                Csv[1, 3] = "测试通道";
                Csv[1, 4] = "负压值";
                Csv[1, 5] = "获取时间";
                Csv[1, 6] = "测试结果";

                // One CSV row and one sheet row per channel, in channel order.
                for (int i = 0; i < fValue.Length; i++)
                {
                    Csv[i + 2, 1] = this.DevID.ToString();
                    Csv[i + 2, 2] = (this._fixIndexInDev + 1).ToString();
                    Csv[i + 2, 3] = (i + 1).ToString();
                    Csv[i + 2, 4] = fValue[i].ToString();
                    Csv[i + 2, 5] = strTime;

                    //测试结果
                    if (fValue[i] > dConfigValue)
                    {
                        Csv[i + 2, 6] = "OK";
                        // A pass needs strictly greater than P0: with P0 = 10, 12.5 gives
                        // "1-12.5>10-ok|" while exactly 10 is NG.
                        strOut += string.Format("{0}-{1}>{2}-ok|", (i + 1).ToString(), fValue[i], dConfigValue);
                        Full10ChangeLine(i, ref strOut);

                        //XLS
                        WriteDataMeasuringPlug(i + 1, fValue[i], strTime, "OK");

                    }
                    else
                    {

                        Csv[i + 2, 6] = "NG";
                        strOut += string.Format("{0}-{1}>{2}-ng|", (i + 1).ToString(), fValue[i], dConfigValue);
                        Full10ChangeLine(i, ref strOut);
                        // Only ever set to true here. The caller starts it at false, so any NG
                        // channel leaves it set.
                        IsNg = true;

                        //XLS
                        WriteDataMeasuringPlug(i + 1, fValue[i], strTime, "NG");
                    }
                }
                // The file is written only after every channel is judged.
                Csv.Save(false);

                return true;
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("保存测堵负压值 csv xls格式文件异常:" + err.ToString());
                return false;
            }
        }

        private void SaveStepLowVaccum(double[] fValue)
        {
            try
            {
                bool ret = false;
                string strOut = string.Empty;
                string strTime = DateTime.Now.ToLongTimeString().ToString();
                string strPath = string.Empty;
                if (!this.FilePath("测低真空", ref strPath))
                {
                    this.Result = DPL_CALI_ERR_CODE.ERR_9_LOWVACCUM;
                    UpdataStorageState(currentState, "ng@" + this.GetTime() + "测低真空时,创建保存路径失败");
                    this.currentState = STEP_NO.PowerRemoval;
                    return;
                }

                // Low-vacuum upper limit, with a fallback of 40 kPa.
                double dConfigUpperValue = constNPLowUpper;
                if (!double.TryParse(ToDisplayValue(_config.NPLowUpper, Common.Unit.UnitIndex.负压), out dConfigUpperValue))
                {
                    dConfigUpperValue = constNPLowUpper;
                    OutPrintStr(string.Format("低真空上限--设置格式有误，使用默认值{0}Kpa", dConfigUpperValue));
                }

                double dConfigLowerValue = constNPLowLower;

                // Lower limit, with a fallback of 10 kPa.
                if (!double.TryParse(ToDisplayValue(this._config.NPLowLower, Common.Unit.UnitIndex.负压), out dConfigLowerValue))
                {
                    dConfigLowerValue = constNPLowLower;
                    OutPrintStr(string.Format("低真空下限--设置格式有误，使用默认值" + "{0}Kpa", dConfigLowerValue));
                }

                // Kept before judging, so it is set even when the save fails.
                this.fLowVaccumValue = fValue;

                if (!SaveLowVaccumCsv(strPath, fValue, strTime, dConfigLowerValue, dConfigUpperValue, ref strOut, ref ret))
                {
                    this.Result = DPL_CALI_ERR_CODE.ERR_9_LOWVACCUM;
                    UpdataStorageState(currentState, "ng@" + this.GetTime() + "保存测低真空负压值 csv格式文件失败");
                    this.currentState = STEP_NO.PowerRemoval;
                    return;
                }


                // Pass or fail, the next step is power removal, since low vacuum is the last
                // measurement; only Result and the record differ.
                if (ret)
                {
                    this.Result = DPL_CALI_ERR_CODE.ERR_9_LOWVACCUM;
                    UpdataStorageState(currentState, "ng@" + this.GetTime() + strOut);
                    this.currentState = STEP_NO.PowerRemoval;
                }
                else
                {
                    UpdataStorageState(currentState, "ok@" + this.GetTime() + strOut);
                    this.currentState = STEP_NO.PowerRemoval;

                }
            }
            catch (Exception err)
            {
                this.Result = DPL_CALI_ERR_CODE.ERR_9_LOWVACCUM;
                UpdataStorageState(currentState, "ng@" + this.GetTime() + "测低真空时,保存测低真空负压值异常" + err.Message);
                this.currentState = STEP_NO.PowerRemoval;
                Common.LogFile.LogErr("保存测低真空负压值异常:" + err.ToString());
            }
        }

        /// <summary>
        /// 保存测低真空负压值 csv格式文件
        /// </summary>
        private bool SaveLowVaccumCsv(string strFilePath, double[] fValue, string strTime, double dConfigLowerValue, double dConfigUpperValue, ref string strOut, ref bool IsNg)
        {
            try
            {
                //xls
                WriteTitleMeasuringLowWacuum(string.Format("测低真空({0}Kpa≤标准值＜{1}kpa)", dConfigLowerValue, dConfigUpperValue));

                Common.CsvStreamWriter Csv = new Common.CsvStreamWriter(strFilePath);

                Csv[1, 1] = "设备ID";
                Csv[1, 2] = "层号";
                Csv[1, 3] = "测试通道";
                Csv[1, 4] = "负压值";
                Csv[1, 5] = "获取时间";
                Csv[1, 6] = "测试结果";

                for (int i = 0; i < fValue.Length; i++)
                {
                    Csv[i + 2, 1] = this.DevID.ToString();
                    Csv[i + 2, 2] = (this._fixIndexInDev + 1).ToString();
                    Csv[i + 2, 3] = (i + 1).ToString();
                    Csv[i + 2, 4] = fValue[i].ToString();
                    Csv[i + 2, 5] = strTime;

                    //测试结果
                    if ((fValue[i] >= dConfigLowerValue) && (fValue[i] < dConfigUpperValue))
                    {
                        // The range includes the lower limit but not the upper: with limits 10 and
                        // 40, readings 10 and 39.9 pass while 40 fails.
                        Csv[i + 2, 6] = "OK";
                        strOut += string.Format("{0}-{1}≤{2}＜{3}-ok|", (i + 1).ToString(), dConfigLowerValue, fValue[i], dConfigUpperValue);
                        Full10ChangeLine(i, ref strOut);

                        //XLS
                        WriteDataMeasuringLowWacuum(i + 1, fValue[i], strTime, "OK");
                    }
                    else
                    {
                        Csv[i + 2, 6] = "NG";
                        strOut += string.Format("{0}-{1}≤{2}＜{3}-ng|", (i + 1).ToString(), dConfigLowerValue, fValue[i], dConfigUpperValue); ;
                        Full10ChangeLine(i, ref strOut);
                        IsNg = true;

                        //XLS
                        WriteDataMeasuringLowWacuum(i + 1, fValue[i], strTime, "NG");
                    }
                }
                Csv.Save(false);
                return true;
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("保存测低真空负压值 csv格式文件异常:" + err.ToString());
                return false;
            }
        }
        private void Full10ChangeLine(int i, ref string strOut)
        {
            try
            {
                // i is 0-based, so a line break follows channels 10, 20 and so on, which keeps
                // long result texts readable.
                if ((i + 1) % 10 == 0)
                {
                    strOut += " \r\n";
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private string ToDisplayValue(string strValue, Common.Unit.UnitIndex u)
        {
            // A blank setting returns empty text, which then fails every parse and selects the
            // fallback constant.
            if (string.IsNullOrWhiteSpace(strValue))
            {
                return string.Empty;
            }
            // Conversion is left to SystemUnit with the factor and flag shown. Callers only see
            // the text it returns.
            return SystemUnit.ToDisplayValueStr(strValue, u, 1000f, true);
        }

        /// <summary>
        /// 侧漏-获取测高真空负压值 csv格式文件
        /// </summary>
        private void SaveStepLeak(double[] fValue)
        {
            try
            {
                string strOut = string.Empty;
                string strTime = string.Empty;
                string strPath = string.Empty;

                if (!this.FilePath("测漏", ref strPath))
                {
                    this.Result = DPL_CALI_ERR_CODE.ERR_10_LEAK;
                    UpdataStorageState(currentState, "ng@" + this.GetTime() + "测漏时,创建保存路径失败");
                    this.currentState = STEP_NO.PowerRemoval;
                    return;
                }

                // The three leak readings share this method and are told apart by currentState at
                // the moment the reply is handled.
                if (this.currentState == STEP_NO.LEAK_GetVacuumizeValues)
                {
                    strTime = DateTime.Now.ToLongTimeString().ToString();
                    // High-vacuum readings are stored under this field before the range check.
                    this.fBlockupValue = fValue;

                    // SaveVacuValueCsv makes the range check, creates csvRate and sets the next
                    // state itself.
                    if (!SaveVacuValueCsv(strPath, fValue, strTime, strOut))
                    {
                        this.Result = DPL_CALI_ERR_CODE.ERR_10_LEAK;
                        UpdataStorageState(currentState, "ng@" + this.GetTime() + "测漏时,侧漏-获取测高真空负压值 csv格式失败");
                        this.currentState = STEP_NO.PowerRemoval;
                    }

                }
                else if (this.currentState == STEP_NO.LEAK_GetRateValues1)
                {
                    // The first rate reading needs the CSV made at the high-vacuum reading.
                    // Without it the run goes to power removal with ERR_11_LEAKRATE.
                    if (this.csvRate == null)
                    {
                        this.Result = DPL_CALI_ERR_CODE.ERR_11_LEAKRATE;
                        UpdataStorageState(currentState, "ng@" + this.GetTime() + "csvRate为空");
                        this.currentState = STEP_NO.PowerRemoval;
                        return;
                    }

                    double dNPLeakRatePressL;
                    double dNPLeakRatePressH;
                    // Each rate reading must also lie within the P9/P10 window, or the step fails.
                    if (!testNPLeakRatePress(fValue, out strOut, out dNPLeakRatePressL, out dNPLeakRatePressH))
                    {
                        this.Result = DPL_CALI_ERR_CODE.ERR_11_LEAKRATE;
                        UpdataStorageState(currentState, "ng@" + this.GetTime() + strOut);
                        this.currentState = STEP_NO.PowerRemoval;
                        return;
                    }

                    strOut += "获取漏率第一次负压值:";

                    // Kept for the leak-rate calculation after the second reading.
                    this.LeakValues1 = fValue;

                    //记录第一次时间
                    this.LeakValues1Time = DateTime.Now;
                    // The timestamp is taken after the range check, so the leak interval starts at
                    // the moment of this record.
                    strTime = this.LeakValues1Time.ToLongTimeString().ToString();

                    for (int i = 0; i < fValue.Length; i++)
                    {
                        // Columns 6 and 7 of the leak CSV hold the start value and start time.
                        this.csvRate[i + 2, 6] = fValue[i].ToString();
                        this.csvRate[i + 2, 7] = strTime;
                        strOut += string.Format("{0}-{1}|", (i + 1).ToString(), fValue[i]);
                        Full10ChangeLine(i, ref strOut);

                        //XLS测漏_获取漏率值1
                        WriteDataMeasuringLeakDetection_2(i + 1, fValue[i], strTime);
                    }

                    UpdataStorageState(currentState, "ok@" + this.GetTime() + strOut);

                    // Next comes the T5 wait before the second reading.
                    this.currentState = STEP_NO.LEAK_LeakDelay;
                }
                else if (this.currentState == STEP_NO.LEAK_GetRateValues2)
                {
                    if (this.csvRate == null)
                    {
                        this.Result = DPL_CALI_ERR_CODE.ERR_11_LEAKRATE;
                        UpdataStorageState(currentState, "ng@" + this.GetTime() + "csvRate为空");
                        this.currentState = STEP_NO.PowerRemoval;
                        return;
                    }

                    // Kept before the range check, so a failing second reading is still stored.
                    this.LeakValues2 = fValue;

                    double dNPLeakRatePressL;
                    double dNPLeakRatePressH;
                    if (!testNPLeakRatePress(fValue, out strOut, out dNPLeakRatePressL, out dNPLeakRatePressH))
                    {
                        Result = DPL_CALI_ERR_CODE.ERR_11_LEAKRATE;
                        UpdataStorageState(currentState, "ng@" + this.GetTime() + strOut);
                        this.currentState = STEP_NO.PowerRemoval;
                        return;
                    }

                    // Works out the leak rate, saves the CSV and sets the next state.
                    SaveRateValues2Cav(fValue, strOut);
                }
            }
            catch (Exception err)
            {
                UpdataStorageState(currentState, "ng@" + this.GetTime() + err.Message);

                // In a leak-only manual run an exception ends the run at once. Otherwise the run
                // goes to power removal.
                if (this.currentState != STEP_NO.STEP_END && bManualTestLeak)
                {
                    this.currentState = STEP_NO.STEP_END;
                }
                else
                {
                    this.currentState = STEP_NO.PowerRemoval;
                }
            }
        }

        private bool SaveVacuValueCsv(string strFilePath, double[] fValue, string strTime, string strOut)
        {
            try
            {
                bool ret = false;

                double dNPLeakRatePressL;
                double dNPLeakRatePressH;
                // The range check runs before the CSV exists, so a failing high-vacuum reading
                // writes no leak CSV at all.
                if (!testNPLeakRatePress(fValue, out strOut, out dNPLeakRatePressL, out dNPLeakRatePressH))
                {
                    Result = DPL_CALI_ERR_CODE.ERR_10_LEAK;
                    UpdataStorageState(currentState, "ng@" + this.GetTime() + strOut);
                    this.currentState = STEP_NO.PowerRemoval;
                    return false;
                }

                strOut += "获取测高真空负压值:";

                // The leak CSV starts here and stays in memory; SaveRateValues2Cav adds columns 6
                // to 11 and saves it.
                this.csvRate = new CsvStreamWriter(strFilePath);

                this.csvRate[1, 1] = "设备ID";
                this.csvRate[1, 2] = "层号";
                this.csvRate[1, 3] = "测试通道";
                this.csvRate[1, 4] = "抽真空负压值";
                this.csvRate[1, 5] = "抽真空时间";
                this.csvRate[1, 6] = "起始负压值";
                this.csvRate[1, 7] = "起始时间";
                this.csvRate[1, 8] = "终止负压值";
                this.csvRate[1, 9] = "终止时间";
                this.csvRate[1, 10] = "漏率";
                this.csvRate[1, 11] = "校准结果";//OK NG 目前为空。

                // Fills columns 1 to 5 for each channel: device, layer, channel, high-vacuum value
                // and time.
                for (int i = 0; i < fValue.Length; i++)
                {
                    this.csvRate[i + 2, 1] = this.DevID.ToString();
                    this.csvRate[i + 2, 2] = (this._fixIndexInDev + 1).ToString();;
                    this.csvRate[i + 2, 3] = (i + 1).ToString();
                    this.csvRate[i + 2, 4] = fValue[i].ToString();
                    this.csvRate[i + 2, 5] = strTime;

                    // Same open window as testNPLeakRatePress, so the ends themselves fail: with
                    // 70 and 90, 80 passes while 70 and 90 fail.
                    if ((fValue[i] > dNPLeakRatePressL) && (fValue[i] < dNPLeakRatePressH))
                    {
                        strOut += string.Format("{0}-{1}<{2}<{3}-ok|", (i + 1).ToString(), dNPLeakRatePressL, fValue[i], dNPLeakRatePressH);

                    }
                    else
                    {
                        strOut += string.Format("{0}-{1}<{2}<{3}-ng|", (i + 1).ToString(), dNPLeakRatePressL, fValue[i], dNPLeakRatePressH);
                        ret = true;
                    }

                    Full10ChangeLine(i, ref strOut);

                    //XLS
                    WriteDataMeasuringLeakDetection_1(i + 1, fValue[i], strTime);
                }

                // All channels inside the window lead to LEAK_CloseHigh. Any outside leads to
                // power removal with ERR_10_LEAK.
                if (ret)
                {
                    Result = DPL_CALI_ERR_CODE.ERR_10_LEAK;
                    UpdataStorageState(currentState, "ng@" + GetTime() + strOut);
                    this.currentState = STEP_NO.PowerRemoval;
                }
                else
                {
                    UpdataStorageState(currentState, "ok@" + GetTime() + strOut);
                    this.currentState = STEP_NO.LEAK_CloseHigh;
                }

                return true;
            }
            catch (Exception err)
            {
                Result = DPL_CALI_ERR_CODE.ERR_10_LEAK;
                UpdataStorageState(currentState, "ng@" + this.GetTime() + "侧漏-获取测高真空负压值 csv格式失败");
                this.currentState = STEP_NO.PowerRemoval;
                Common.LogFile.LogErr("侧漏-获取测高真空负压值 csv格式异常:" + err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 测试检测气压
        /// </summary>
        /// <param name="fValue"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        private bool testNPLeakRatePress(double[] fValue, out string strMsg, out double dNPLeakRatePressL, out double dNPLeakRatePressH)
        {
            strMsg = string.Empty;
            string strTemp = string.Empty;

            dNPLeakRatePressL = 1;
            dNPLeakRatePressH = 1;

            try
            {
                // P9 lower limit, with a fallback of 70 kPa.
                if (!double.TryParse(ToDisplayValue(this._config.NPLeakRatePressL, Common.Unit.UnitIndex.负压), out dNPLeakRatePressL))
                {
                    dNPLeakRatePressL = constNPLeakRatePressL;
                    OutPrintStr(string.Format("P9(测漏检测气压下限)--设置格式有误，使用默认值{0}Kpa", dNPLeakRatePressL));
                }

                // P10 upper limit, with a fallback of 90 kPa.
                if (!double.TryParse(ToDisplayValue(this._config.NPLeakRatePressH, Common.Unit.UnitIndex.负压), out dNPLeakRatePressH))
                {
                    dNPLeakRatePressH = constNPLeakRatePressH;
                    OutPrintStr(string.Format("P9(测漏检测气压上限)--设置格式有误，使用默认值{0}Kpa", dNPLeakRatePressH));
                }

                bool ret = false;
                for (int i = 0; i < fValue.Length; i++)
                {
                    // Every channel is checked and listed before the result is decided, so the
                    // message shows all failures, not just the first.
                    if ((fValue[i] > dNPLeakRatePressL) && (fValue[i] < dNPLeakRatePressH))
                    {
                        strMsg += string.Format("{0}-{1}<{2}<{3}-ok|", (i + 1).ToString(), dNPLeakRatePressL, fValue[i], dNPLeakRatePressH);
                    }
                    else
                    {
                        strMsg += string.Format("{0}-{1}<{2}<{3}-ng|", (i + 1).ToString(), dNPLeakRatePressL, fValue[i], dNPLeakRatePressH);
                        ret = true;
                    }
                    Full10ChangeLine(i, ref strMsg);
                }

                // A failing message is printed and returned without a trailing line break. A
                // passing one gets one, so the caller can append more text.
                if (ret)
                {
                    strTemp = "检测气压异常：" + strMsg;
                    strMsg = strTemp;
                    OutPrintStr(strMsg);
                    return false;
                }
                else
                {
                    strTemp = "检测气压通过：" + strMsg;
                    strMsg = strTemp + "\r\n";
                    OutPrintStr(strMsg);
                    return true;
                }
            }
            catch (Exception err)
            {
                strTemp = "检测气压异常：" + err.Message;
                strMsg = strTemp;
                Common.LogFile.LogErr("检测气压异常：" + err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 侧漏-获取漏率第二次负压值 csv格式文件
        /// </summary>
        private bool SaveRateValues2Cav(double[] fValue, string strOut)
        {
            try
            {
                bool ret = false;
                string strMsg = "漏率信息：";

                strOut += "获取漏率第二次负压值:";

                double dConfigValue = constNPLeakValue;
                // The ΔP setting is parsed as stored, without display conversion. A blank or
                // unparsable value falls back to 4 kPa per minute.
                if (!double.TryParse(this._config.NPLeakValue, out dConfigValue))
                {
                    dConfigValue = constNPLeakValue;
                    OutPrintStr(string.Format("ΔP(测漏判定压力)--设置格式有误，使用默认值{0}KPa/Min", dConfigValue));
                }
                // The leak title is written only here, once both rate readings exist.
                WriteTitleMeasuringLeakDetection(string.Format("测漏(标准值＜{0}KPa/Min)", dConfigValue));//XLS

                DateTime dt = DateTime.Now;
                string strTime = dt.ToLongTimeString().ToString();
                // Whole seconds are converted to minutes, rounded to 2 places. For example, 125.8
                // s becomes 125 s, then 2.0833, then 2.08 min. If this comes out as 0, the
                // division below gives infinity or NaN, and neither is below the limit, so the
                // channel is NG.
                double dCalcTimeSpan = Math.Round(((int)(dt - this.LeakValues1Time).TotalSeconds) / 60.0, 2);

                string strCalcTimeSpan = string.Format("第一次测漏负压值与第二次测漏负压值间隔时间：{0}Min", dCalcTimeSpan);
                OutPrintStr(strCalcTimeSpan);

                // Sized by the configured channel count, so readings longer than that throw and
                // end in the catch below.
                double[] dLeak = new double[this._config.TotalChlCountEachFix];

                for (int i = 0; i < fValue.Length; i++)
                {
                    this.csvRate[i + 2, 8] = fValue[i].ToString();
                    this.csvRate[i + 2, 9] = strTime;
                    // Leak = (first - second) / minutes, rounded to 4 places. For example, (80.0 -
                    // 78.0) / 2.08 gives 0.9615.
                    dLeak[i] = Math.Round((this.LeakValues1[i] - fValue[i]) / dCalcTimeSpan, 4); ;
                    this.csvRate[i + 2, 10] = dLeak[i].ToString(); ;

                    // The limit itself fails: with ΔP = 4, 3.99 passes while 4.0 is NG.
                    if (dLeak[i] < dConfigValue)
                    {
                        this.csvRate[i + 2, 11] = "OK";
                        strMsg += string.Format("{0}-{1}<{2}-ok|", (i + 1).ToString(), dLeak[i], dConfigValue);

                        //XLS侧漏时取时间第二次时间
                        WriteDataMeasuringLeakDetection_3(i + 1, fValue[i], strTime, dLeak[i], "OK");
                    }
                    else
                    {
                        ret = true;
                        this.csvRate[i + 2, 11] = "NG";
                        strMsg += string.Format("{0}-{1}<{2}-ng|", (i + 1).ToString(), dLeak[i], dConfigValue);

                        //XLS侧漏时取时间第二次时间
                        WriteDataMeasuringLeakDetection_3(i + 1, fValue[i], strTime, dLeak[i], "NG");
                    }

                    strOut += string.Format("{0}-{1}|", (i + 1).ToString(), fValue[i]);
                    Full10ChangeLine(i, ref strOut);
                    Full10ChangeLine(i, ref strMsg);
                }
                // The leak CSV is written to disk only here, with all three readings and the
                // results.
                this.csvRate.Save(false);
                strMsg += strCalcTimeSpan;

                // The second reading is recorded as passed. The pass or fail of the leak rate goes
                // under LEAK_ShowRate.
                UpdataStorageState(currentState, "ok@" + this.GetTime() + strOut);

                if (ret)
                {
                    this.Result = DPL_CALI_ERR_CODE.ERR_11_LEAKRATE;
                    UpdataStorageState(STEP_NO.LEAK_ShowRate, "ng@" + GetTime() + strMsg);
                    this.currentState = STEP_NO.PowerRemoval;
                }
                else
                {
                    UpdataStorageState(STEP_NO.LEAK_ShowRate, "ok@" + GetTime() + strMsg);
                    // A leak-only manual run ends after the rate. A full run goes on to the
                    // low-vacuum part.
                    if (this.bManualTestLeak)
                    {
                        this.currentState = STEP_NO.STEP_END;
                    }
                    else
                    {
                        this.currentState = STEP_NO.Low_OpenLowVacuum;
                    }
                }
                
                return true;
            }
            catch (Exception err)
            {
                Result = DPL_CALI_ERR_CODE.ERR_11_LEAKRATE;
                UpdataStorageState(STEP_NO.LEAK_ShowRate, "ng@" + this.GetTime() + "保存获取漏率第二次负压值 csv格式异常" + err.Message);
                this.currentState = STEP_NO.PowerRemoval;
                Common.LogFile.LogErr("保存获取漏率第二次负压值 csv格式异常" + err.ToString());
                return false;
            }
        }

        //工装给电
        private void btnWorkYesSupply_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnLog(this.btnWorkYesSupply.Text);

                Common.Device dev = Dev;
                if (dev == null)
                {
                    return;
                }

                // Power is given only to a closed bed. With the base checks the bed is never
                // closed, so this only prints the refusal.
                if (IsPressBedClosed(dev))
                {
                    WorkSupply(true);
                }
                else
                {
                    OutPrintStr("压床未闭合，禁止工装给电");
                }

            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        //工装去电
        private void btnWorkNOSupply_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnLog(this.btnWorkNOSupply.Text);
                // Removing power has no bed condition.
                WorkSupply(false);
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Returns whether the power command was sent. The base version returns false, so a base
        /// run fails at its power step.
        /// </summary>
        public virtual bool WorkSupply(bool yesOrno)
        {
            return false;
        }
        protected void SendToolSupplyEvent(string ip, bool yesOrno, byte pos = 0, byte virMidNo = 0x1F)
        {
            // A blank IP sends nothing, so a run then waits out the 3-second reply check.
            if (string.IsNullOrWhiteSpace(ip))
            {
                return;
            }

            // The packet is built from the one-based layer, the device ID and the given pos and
            // virMidNo values, and is sent to the same IP.
            this.UdpSendEvent(ToolingToElectricity.PackageDataWorkSupply(yesOrno, ip, this._fixIndexInDev + 1, this.DevID, "负压校准", pos, virMidNo), ip);
        }
        protected void SendZWJIPToFixIDEvent(string ip, int fixID)
        {
            if (string.IsNullOrWhiteSpace(ip))
            {
                return;
            }
            // The event always carries this form's FixID. The argument only decides whether the
            // event is raised.
            if (fixID < 0)
            {
                return;
            }

            this.ZWJIPToFixIDEvent(ip, this.FixID);
        }
        public void UDPrecvData(byte[] msg)
        {
            try
            {
                // Byte 13 of the reply is the status, where 0 means success. A reply shorter than
                // 14 bytes throws, and that is caught below.
                string strMsg = string.Format("工装电源状态改变回应-->{0}(0 为成功，1为失败", msg[13]);
                OutPrintStr(strMsg);

                // Replies only move a run forward, and only while it waits in PowerSupply or
                // PowerRemoval. Any other reply is just printed.
                if (IsAuto())
                {
                    if (this.currentState == STEP_NO.PowerSupply)
                    {
                        // Power on goes on to the network check. A failure skips the measurements
                        // and power removal and goes to opening the bed.
                        if (msg[13] == 0)
                        {
                            UpdataStorageState(STEP_NO.PowerSupply, "ok@" + this.GetTime() + strMsg);
                            this.currentState = STEP_NO.TestNetwork;
                        }
                        else
                        {
                            UpdataStorageState(STEP_NO.PowerSupply, "ng@" + this.GetTime() + strMsg);
                            this.currentState = STEP_NO.OpenPpress;
                            this.Result = DPL_CALI_ERR_CODE.ERR_3_WORKSUPPLY;
                        }
                    }
                    else if (this.currentState == STEP_NO.PowerRemoval)
                    {
                        // A failure to remove power ends the run without opening the bed.
                        if (msg[13] == 0)
                        {
                            UpdataStorageState(STEP_NO.PowerRemoval, "ok@" + this.GetTime() + strMsg);
                            this.currentState = STEP_NO.OpenPpress;
                        }
                        else
                        {
                            UpdataStorageState(STEP_NO.PowerRemoval, "ng@" + this.GetTime() + strMsg);
                            this.currentState = STEP_NO.STEP_END;
                            OutPrintStr("去电失败，不弹开压床直接结束测试");

                            this.Result = DPL_CALI_ERR_CODE.ERR_4_POWERREMOVAL;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnLog(this.btnTest.Text);
                // Starts a full sequence from GetReady unless a run is already active.
                if (!IsAuto())
                {
                    // Each started test gets a new run name.
                    this.strNegaPressCaliINI = ReadININePreCa(true);
                    // GetReady clears the record, CSV, workbook and counters before the bed
                    // closes.
                    currentState = STEP_NO.GetReady;
                    // This flag keeps IsAuto true for the whole sequence, which lets the step
                    // methods change state.
                    bManualTestAll = true;
                    ThreadStartTest();
                }
                else
                {
                    OutPrintStr("正在执行测试中");
                }

            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void btnCloseTest_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnLog(this.btnCloseTest.Text);
                // Clearing both flags makes the loop exit at its next check without raising
                // WaitCailStatusEvent. A step already running finishes first.
                bManualTestAll = false;
                bManualTestLeak = false;
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        public void Start(string strIP)
        {
            try
            {
                // Kept for display, and from here the UI shows it once production mode is applied.
                this._strIP = strIP;
                // Each production start gets a new run number for today.
                this.strNegaPressCaliINI = ReadININePreCa(true);
                currentState = STEP_NO.GetReady;
                // The sequence only continues if the timer thread has set bAutoTest from
                // production mode; otherwise the loop finds no active run and exits.
                ThreadStartTest();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void ThreadStartTest()
        {
            try
            {
                // A new thread for every start. IsAuto checks in the callers keep two runs from
                // starting together.
                Thread t = new Thread(ExecutionTest);
                t.IsBackground = true;
                t.Start();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        private void ExecutionTest()
        {
            try
            {
                // The timer thread is what sets bAutoTest in production, so it starts first.
                StartOnTimeThread();
                // The client must exist before the first device step looks up Dev.
                InitClient();

                while (true)
                {
                    // Each pass waits 500 ms. Reading steps are re-entered while they wait, and
                    // their watchdog guards stop repeated requests.
                    Thread.Sleep(500);

                    // The normal end. The manual flags are cleared and the final Result is
                    // reported once.
                    if (currentState == STEP_NO.STEP_END)
                    {
                        bManualTestAll = false;
                        bManualTestLeak = false;
                        WaitCailStatusEvent(this.Result);
                        break;
                    }
                    else if ((!bAutoTest) && (!bManualTestAll) && (!bManualTestLeak))
                    {
                        //所有测试都已经完成，立刻退出。
                        break;
                    }
                    else if ((!IsStartUpLine) && bAutoTest)
                    {
                        // A production run stops when the line's start flag is cleared. No result
                        // event is raised.
                        break;
                    }

                    // Each call either does its work and sets the next state, or returns and is
                    // called again on the next pass.
                    switch (currentState)
                    {
                        case STEP_NO.GetReady:
                            GetReady();
                            break;
                        case STEP_NO.PressingPress:
                            ClosePressbed();
                            break;
                        case STEP_NO.PowerSupply:
                            WorkYesSupply();
                            break;
                        case STEP_NO.TestNetwork:
                            Testline();
                            break;
                        case STEP_NO.BLOCK_OpenHigh:
                            BLOCK_OpenHigh();
                            break;
                        case STEP_NO.BLOCK_GetValues:
                            // All reading steps send the same request. SelectSaveType tells the
                            // replies apart by the current state.
                            SendGetNegatPressCmd();
                            break;
                        case STEP_NO.LEAK_OpenHigh:
                            LEAK_OpenHigh();
                            break;
                        case STEP_NO.LEAK_GetVacuumizeValues:
                            SendGetNegatPressCmd();
                            break;
                        case STEP_NO.LEAK_CloseHigh:
                            LEAK_CloseHigh();
                            break;
                        case STEP_NO.LEAK_GetRateValues1:
                            SendGetNegatPressCmd();
                            break;
                        case STEP_NO.LEAK_LeakDelay:
                            LEAK_LeakDelay();
                            break;
                        case STEP_NO.LEAK_GetRateValues2:
                            SendGetNegatPressCmd();
                            break;
                        case STEP_NO.Low_OpenLowVacuum:
                            Low_OpenLowVacuum();
                            break;
                        case STEP_NO.Low_GetValues:
                            SendGetNegatPressCmd();
                            break;
                        case STEP_NO.PowerRemoval:
                            WorkNoSupply();
                            break;
                        case STEP_NO.OpenPpress:
                            OpenPressbed();
                            break;
                        default:
                            // Any state without a handler, including Undefined, ends the run.
                            currentState = STEP_NO.STEP_END;
                            this.OutPrintStr("未知状态，结束测试");
                            break;
                    }

                }
                // Writes the record only on a normal loop exit. An exception skips it.
                this.CreartGridSerializeFilse();
            }
            catch (System.Threading.ThreadAbortException)
            {
                Common.LogNegaPress.LogError("中断负压校准线程");
            }
            catch (Exception err)
            {
                Common.LogNegaPress.LogError("负压执行测试循环异常：" + err.Message);
            }
            finally
            {
                // Any exit, including an exception, leaves the form idle at STEP_END.
                currentState = STEP_NO.STEP_END;
                // Closes the connection and, in production, stops the timer thread.
                AutoCloseOnTimeThread();
            }
        }

        private void _client_OnLineMsg(Network.NetEvent e)
        { }

        protected bool IsAuto()
        {
            bool ret = false;
            // True during any run: production, full manual or leak-only manual. Most step methods
            // only record or change state while it is true.
            if (bAutoTest || bManualTestAll || bManualTestLeak)
            {
                ret = true;
            }
            return ret;
        }
        #region 执行步骤

        //准备，数据及变量初始化
        private void GetReady()
        {
            try
            {
                // A fresh record makes every grid row blank again for the new run.
                this.Step_no = new Dictionary<STEP_NO, string>();
                this.csvRate = null;
                this.NetworkDataNGCount = 0;

                this.TestlineCount = 1;
                // Drops the workbook so the first title write of this run builds a new one.
                this.ClearXls();
                this.updateGridView();

                // Each failing step overwrites Result, so what is reported at the end is the last
                // failure set.
                Result = DPL_CALI_ERR_CODE.ERR_1_START;

                this.currentState = STEP_NO.PressingPress;
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void WorkYesSupply()
        {
            try
            {
                bool ret = false;

                // 简易真空校准 has no tooling power. No command is sent and the step passes.
                if (_startMode != Common.SystemSet.StartMode.简易真空校准)
                {
                    ret = this.WorkSupply(true);
                }
                if (IsAuto())
                {
                    if (_startMode == Common.SystemSet.StartMode.简易真空校准)
                    {
                        this.UpdataStorageState(STEP_NO.PowerSupply, "ok@" + this.GetTime() + "不需工装给电");
                        this.currentState = STEP_NO.TestNetwork;
                    }
                    else if (!ret)
                    {
                        // A command that could not be sent skips the measurements and opens the
                        // bed.
                        this.UpdataStorageState(STEP_NO.PowerSupply, "ng@" + this.GetTime() + "工装给电失败");
                        this.currentState = STEP_NO.OpenPpress;
                        this.Result = DPL_CALI_ERR_CODE.ERR_3_WORKSUPPLY;
                    }
                    else
                    {
                        OutPrintStr("工装给电命令发送成功");
                        // Blocks 3 s for UDPrecvData to move the state on. If it has not, the step
                        // fails.
                        WaitUdpData(true);
                    }
                }

            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void Testline()
        {
            try
            {
               

                // Testline is re-entered every 500 ms. While a wait round is running it returns,
                // so a reconnect happens only once per round.
                if (this.TestNetworkJudgeThread != null && this.TestNetworkJudgeThread.IsAlive)
                {
                    return;
                }

                // Closes and reopens the link each round, with a half-second pause between.
                StopConn();
                Thread.Sleep(500);

                StartLinstening();
                SendConnCmd();

                // Judges this round after 10 s. Leaving TestNetwork on success is not done in this
                // method.
                this.TestNetworkJudgeThread = new Thread(new ThreadStart(TestNetworkJudge));
                this.TestNetworkJudgeThread.IsBackground = true;
                this.TestNetworkJudgeThread.Start();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void TestNetworkJudge()
        {
            try
            {

                // Each round waits 10 s. The count shows which round this is out of 60.
                string strMsg = string.Format("联机信号等待10秒钟，第{0}次等待[等待上限60次]。", this.TestlineCount);
                OutPrintStr(strMsg);

                Thread.Sleep(10000);


                // Only counts if the run is still waiting on the network, so a reply that moved
                // the state on is left alone.
                if (this.currentState == STEP_NO.TestNetwork)
                {
                    // The 60th round without a connection fails the run with ERR_0_NGNETWORK and
                    // goes to power removal.
                    if (this.TestlineCount >= 60)
                    {
                        this.UpdataStorageState(this.currentState, "ng@" + this.GetTime() + "等待连接超过6分钟，结束测试");
                        this.currentState = STEP_NO.PowerRemoval;
                        this.Result = DPL_CALI_ERR_CODE.ERR_0_NGNETWORK;
                    }
                    else
                    {
                        this.TestlineCount++;
                    }
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        private void WaitUdpData(bool yesOrno)
        {
            try
            {
                // Compares against the state at entry. Any change within 3 s counts as a reply.
                STEP_NO flag = this.currentState;
                Thread.Sleep(3000);
                if (flag == this.currentState)
                {
                    string strMsg = "超过3秒没有收到返回的数据，取消测试。";
                    OutPrintStr(strMsg);
                    if (yesOrno)
                    {
                        UpdataStorageState(STEP_NO.PowerSupply, "ng@" + this.GetTime() + strMsg);
                        this.Result = DPL_CALI_ERR_CODE.ERR_3_WORKSUPPLY;
                    }
                    else
                    {
                        UpdataStorageState(STEP_NO.PowerRemoval, "ng@" + this.GetTime() + strMsg);
                        this.Result = DPL_CALI_ERR_CODE.ERR_4_POWERREMOVAL;
                    }
                    // Both timeouts go to opening the bed, so a failed power removal still reaches
                    // OpenPpress here.
                    this.currentState = STEP_NO.OpenPpress;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void WorkNoSupply()
        {
            try
            {
                // The workbook is written here, because every measurement path that fails or
                // finishes passes through power removal.
                this.SaveXls();

                if (IsAuto())
                {
                    OutPrintStr("工装去电前，阀门复位");
                    // Valves are closed before power is cut, but only during a run.
                    this.ValveReset();
                }

                bool ret = false;
                if (_startMode != Common.SystemSet.StartMode.简易真空校准)
                {
                    ret = this.WorkSupply(false);
                }

                if (IsAuto())
                {
                    if (_startMode == Common.SystemSet.StartMode.简易真空校准)
                    {
                        this.UpdataStorageState(STEP_NO.PowerRemoval, "ok@" + this.GetTime() + "不需工装去电");
                        this.currentState = STEP_NO.OpenPpress;
                    }
                    else if (!ret)
                    {
                        // A command that could not be sent ends the run with the bed left closed.
                        UpdataStorageState(STEP_NO.PowerRemoval, "ng@" + this.GetTime() + "去电失败");
                        this.currentState = STEP_NO.STEP_END;
                        OutPrintStr("去电失败，不弹开压床直接结束测试");

                        this.Result = DPL_CALI_ERR_CODE.ERR_4_POWERREMOVAL;
                    }
                    else
                    {
                        OutPrintStr("工装去电命令发送成功");
                        // Blocks 3 s for the power-off reply, as for power on.
                        WaitUdpData(false);
                    }
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void WaitTCPDataThread()
        {
            try
            {
                // If the reply handler has not changed the state within 10 s, the request is
                // treated as unanswered.
                STEP_NO flag = this.currentState;
                // 1 × 1000 × 10 gives 10,000 ms.
                Thread.Sleep(constNPLowTime * 1000 * 10);
                if (this.currentState == flag)
                {
                    UpdataStorageState(this.currentState, "ng@" + this.GetTime() + "等待连接超过10秒，结束测试");
                    this.currentState = STEP_NO.PowerRemoval;
                    // Outside a run no loop will save the record, so the watchdog saves it here.
                    if (!this.IsAuto())
                    {
                        this.CreartGridSerializeFilse();
                    }
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void Low_OpenLowVacuum()
        {
            try
            {
                OutPrintStr("打开微正压");
                // The sequence is fixed: positive pressure for 3 s, close it, pause half a second,
                // then open low vacuum.
                OpenPositivePressure();
                OutPrintStr("延时3秒");
                System.Threading.Thread.Sleep(3000);
                OutPrintStr("关闭微正压");
                ClosePositivePressure();
                System.Threading.Thread.Sleep(500);
                OpenLowVacuum();
                int dConfigValue;

                // The wait after opening low vacuum has a fallback of 1 second.
                if (!int.TryParse(ToDisplayValue(this._config.NPLowTime, Common.Unit.UnitIndex.时间秒), out dConfigValue))
                {
                    dConfigValue = constNPLowTime;
                    OutPrintStr(string.Format("测低真空延时--设置格式有误，使用默认值" + "{0}秒", dConfigValue));
                }
                else
                {
                    OutPrintStr(string.Format("测低真空延时" + "{0}秒", dConfigValue));
                }
                ThreadSleep(dConfigValue);

                string str = string.Format("ok@" + this.GetTime() + "打开微正压，延时3秒，关闭微正压;打开低真空，测低真空延时{0}秒", dConfigValue);

                UpdataStorageState(STEP_NO.Low_OpenLowVacuum, str);
                // The reading is taken only after the wait, while low vacuum stays open.
                this.currentState = STEP_NO.Low_GetValues;

            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void LEAK_LeakDelay()
        {
            try
            {
                int dConfigValue;

                // T5 is the gap between the two rate readings, with a fallback of 2 seconds. The
                // leak interval also includes the reply time.
                if (!int.TryParse(ToDisplayValue(this._config.NPTestingTime, Common.Unit.UnitIndex.时间秒), out dConfigValue))
                {
                    dConfigValue = constNPTestingTime;
                    OutPrintStr(string.Format("T5(测漏检测时间)--设置格式有误，使用默认值" + "{0}" + "秒", dConfigValue));
                }
                else
                {
                    OutPrintStr(string.Format("T5(测漏检测时间){0}秒", dConfigValue));
                }
                ThreadSleep(dConfigValue);

                UpdataStorageState(STEP_NO.LEAK_LeakDelay, string.Format("ok@" + this.GetTime() + "T5(测漏检测时间){0}秒", dConfigValue));
                this.currentState = STEP_NO.LEAK_GetRateValues2;

            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        private void LEAK_CloseHigh()
        {
            try
            {
                int dConfigValue;
                // T3 is the wait before high vacuum closes, with a fallback of 1 second.
                if (!int.TryParse(ToDisplayValue(this._config.NPDelayedCloseHigh, Common.Unit.UnitIndex.时间秒), out dConfigValue))
                {
                    dConfigValue = constNPDelayedCloseHigh;
                    OutPrintStr(string.Format("T3(测漏延时关闭高真空)--设置格式有误，使用默认值" + "{0}秒", dConfigValue));
                }
                else
                {
                    OutPrintStr(string.Format("T3(测漏延时关闭高真空)-{0}s", dConfigValue));
                }
                ThreadSleep(dConfigValue);

                // The hook's text goes into this step's record.
                string strOut = CloseHighVacuum();


                int dConfigValue1;
                // T4 is the hold time after closing, with a fallback of 1 second, before the first
                // rate reading.
                if (!int.TryParse(ToDisplayValue(this._config.NPPressurePreserving, Common.Unit.UnitIndex.时间秒), out dConfigValue1))
                {
                    dConfigValue1 = constNPPressurePreserving;
                    OutPrintStr(string.Format("T4(保压时间)--设置格式有误，使用默认值" + "{0}秒", dConfigValue1));
                }
                else
                {
                    OutPrintStr(string.Format("T4(保压时间)-{0}s", dConfigValue1));
                }
                ThreadSleep(dConfigValue1);

                UpdataStorageState(STEP_NO.LEAK_CloseHigh, string.Format("ok@" + this.GetTime() + "1.测漏延时关闭高真空{0}s \r\n2.{1} \r\n3.T4(保压时间)-{2}s", dConfigValue, strOut, dConfigValue1));
                this.currentState = STEP_NO.LEAK_GetRateValues1;

            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }

        }
        private void BLOCK_OpenHigh()
        {
            try
            {
                // High vacuum opens before the wait, so T1 is how long it runs before the blockage
                // reading.
                string strOut = OpenHighVacuum();
                int dConfigValue;
                if (!int.TryParse(ToDisplayValue(this._config.NPHighTime, Common.Unit.UnitIndex.时间秒), out dConfigValue))
                {
                    dConfigValue = constNPHighTime;
                    OutPrintStr(string.Format("T1(测堵打开高真空时间)格式错误，使用默认时间-" + "{0}秒", dConfigValue));
                }
                else
                {
                    OutPrintStr(string.Format("T1(测堵打开高真空时间)-{0}秒", dConfigValue));
                }

                ThreadSleep(dConfigValue);

                // Recorded under currentState, which is BLOCK_OpenHigh when the loop calls this.
                UpdataStorageState(currentState, string.Format("ok@" + this.GetTime() + "1.{0} \r\n2.T1(测堵打开高真空时间){1}s", strOut, dConfigValue));
                this.currentState = STEP_NO.BLOCK_GetValues;

            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private void LEAK_OpenHigh()
        {
            try
            {
                // The leak part opens high vacuum again, and T0 (fallback 1 second) sets how long
                // it pumps before the high-vacuum reading.
                string strOut = OpenHighVacuum();
                int dConfigValue;

                if (!int.TryParse(ToDisplayValue(this._config.NPLeakTime, Common.Unit.UnitIndex.时间秒), out dConfigValue))
                {
                    dConfigValue = constNPLeakTime;
                    OutPrintStr(string.Format("T0(测漏抽真空时间)--设置格式有误，使用默认时间-" + "{0}秒", dConfigValue));
                }
                else
                {
                    OutPrintStr(string.Format("T0(测漏抽真空时间)-{0}秒", dConfigValue));
                }
                ThreadSleep(dConfigValue);

                UpdataStorageState(currentState, string.Format("ok@" + GetTime() + "1.{0} \r\n2.测漏抽真空时间{1}s", strOut, dConfigValue));
                this.currentState = STEP_NO.LEAK_GetVacuumizeValues;

            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        #endregion
        #endregion

        private void NegativePressCali_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The window is hidden rather than closed, so the same form and its state are
                // reused when shown again.
                this.Hide();
                ManualCloseOnTimeThread();
                // Cancelling keeps the form alive. Only a manual-mode timer thread is stopped.
                e.Cancel = true;
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        #region 历史数据记录及记录ini

        /// <summary>
        /// 写配置文件
        /// </summary>
        /// <param name="strKey">KEY</param>
        /// <param name="strValue">VALUE</param>
        private void WriteIni(string strKey, string strValue)
        {
            try
            {
                // Values go to NePreCa.ini in the config folder. The section is the start mode's
                // name, so each mode keeps its own run numbers.
                Common.IniFile.Write(Common.BTS.ConfigDir() + "\\NePreCa.ini", this._startMode.ToString(), strKey, strValue);    //写入默认值
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        private string ReadIniStr(string strKey, string strDefault)
        {
            // Reads up to 1024 characters. strDefault is returned when the key is missing.
            return Common.IniFile.Read(Common.BTS.ConfigDir() + "\\NePreCa.ini", this._startMode.ToString(), strKey, strDefault, 1024);
        }

        /// <summary>
        /// 记录生成INI文件
        /// </summary>
        /// <param name="bIncremen"></param>
        private string ReadININePreCa(bool bIncremen)
        {
            // The key is the fixture ID. The stored value is "macid-layer-yyMMdd-count".
            string strToday = System.DateTime.Now.ToString("yyMMdd");
            string strKey = this._fixID.ToString();

            string strValue = this.ReadIniStr(strKey, string.Empty);

            if (string.IsNullOrWhiteSpace(strValue))
            {
                return AgainINIValue(strKey, strToday);
            }
            else
            {
                // The count is reused only when there are exactly 4 parts and the device ID, layer
                // and day all match. Anything else starts again at 1.
                string[] temp = strValue.Split('-');

                if (temp.Length != 4)
                {
                   return AgainINIValue(strKey, strToday);
                }
                else if (temp[0] != GetN2MacID(_fixID))
                {
                   return AgainINIValue(strKey, strToday);
                }
                else if(!(temp[1].Equals((this._fixIndexInDev + 1).ToString())))
                {
                   return AgainINIValue(strKey, strToday);
                }
                else if (temp[2] != strToday)
                {
                    // A new day restarts numbering at 1.
                    return AgainINIValue(strKey, strToday);
                }
                else
                {
                    //初始化
                    int dUploadNumber = 0;
                    // A count that is not a number also restarts at 1.
                    if (int.TryParse(temp[3], out dUploadNumber))
                    {
                        // With bIncremen, the stored "…-4" becomes "…-5" and is written back, so
                        // every call with true uses up a number.
                        if (bIncremen)
                        {
                            dUploadNumber++;
                        }

                        string value = string.Format("{0}-{1}-{2}-{3}", GetN2MacID(_fixID), (this._fixIndexInDev + 1), strToday, dUploadNumber.ToString());
                        this.WriteIni(strKey, value);

                        return value;
                    }
                    return AgainINIValue(strKey, strToday);
                 }
            }
        }

        /// <summary>
        /// 获取机器MAC地址
        /// </summary>
        /// <param name="fix_ID"></param>
        /// <returns></returns>
        private string GetN2MacID(int fix_ID)
        {
           // Derives the device number the same way as DevID with shared devices, and asks
           // ComputerName for its ID.
           return Common.ComputerName.GetMacID(((fix_ID - 1) / this._config.FixCountEachDev) + 1, true);
        }

        /// <summary>
        /// 再次写入值
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strDate"></param>
        private string AgainINIValue(string strKey, string strDate)
        {
            // Writes the value with count 1 and returns it as the run name.
            string value = string.Format("{0}-{1}-{2}-{3}", GetN2MacID(_fixID), (this._fixIndexInDev + 1), strDate, "1");
            this.WriteIni(strKey, value);
            return value;
        }
        #endregion
        #region 右键打开文件保存目录及历史记录

        ///右键打开当天负压文件
        private void MenuItemOpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The run's record file sits at <NPSavePath>\<run>\<run>.NePC. If it is missing,
                // Explorer opens the save folder instead.
                string path = string.Format("{0}\\{1}\\{2}.NePC", this._config.NPSavePath, strNegaPressCaliINI, strNegaPressCaliINI);
                if (File.Exists(path))
                {
                    Process.Start("Explorer", "/select," + path);
                }
                else
                {
                    path = string.Format("{0}\\", this._config.NPSavePath);
                    Process.Start("Explorer", "/select," + path);
                }
            }
            catch (Exception err)
            {
                Common.LogNegaPress.LogError(string.Format("负压校准--表格右键单击事件，异常：{0}", err.Message));
            }
        }


        /// <summary>
        /// 创建序列化表格
        /// </summary>
        protected void CreartGridSerializeFilse()
        {
            try
            {
                // Without a run name nothing is written.
                if (string.IsNullOrWhiteSpace(strNegaPressCaliINI))
                {
                    return;
                }

                string strFileDir = string.Format("{0}\\{1}", this._config.NPSavePath, strNegaPressCaliINI);

                if (!Directory.Exists(strFileDir))
                {
                    Directory.CreateDirectory(strFileDir);
                }

                // FileMode.Create below replaces any earlier record for the same run, so the last
                // save wins.
                string strFilePath = string.Format("{0}\\{1}.NePC", strFileDir, strNegaPressCaliINI);

                // The settings snapshot is stored in the same dictionary under ConfigInformation,
                // so it travels with the step records.
                this.Step_no[STEP_NO.ConfigInformation] = SaveConfigInterface();

                using (Stream stream = new FileStream(strFilePath, FileMode.Create))
                {
                    BinaryFormatter bFormat = new BinaryFormatter();

                    // The whole dictionary is written with BinaryFormatter. UpdataGride reads it
                    // back through StepRecordBinder.
                    bFormat.Serialize(stream, this.Step_no);
                }
            }
            catch (Exception err)
            {
                OutPrintStr("保存表格记录失败，" + err.Message);
                Common.LogNegaPress.LogError(string.Format("负压校准--保存表格记录信息，异常：{0}", err.Message));
            }
        }

        /// <summary>
        /// 查看历史
        /// </summary>
        private void MenuItemHistoryData_Click(object sender, EventArgs e)
        {
            try
            {
                // Opened modally. Choosing a record calls UpdataGrideInterface with its path.
                HistoryNegativeWnd wnd = new HistoryNegativeWnd(this._config.NPSavePath);
                wnd.UpdataNegaPressCailInterface += new HistoryNegativeWnd.UpdataNegaPressCailGridDelegate(UpdataGrideInterface);
                wnd.ShowDialog();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        /// <summary>
        /// 更新窗体界面
        /// </summary>
        /// <param name="strPath"></param>
        private void UpdataGrideInterface(string strPath)
        {
            try
            {
                // Loads the steps first, because the settings window reads the ConfigInformation
                // entry from the loaded record.
                UpdataGride(strPath);
                UpdataConfigInterface();

            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        /// <summary>
        /// 更新表格界面
        /// </summary>
        /// <param name="strPath"></param>
        private void UpdataGride(string strPath)
        {
            try
            {
                // The loaded file's name becomes the current run name, so later file actions point
                // at that record.
                strNegaPressCaliINI = Path.GetFileNameWithoutExtension(strPath);

                using (Stream ss = new FileStream(strPath, FileMode.Open))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    // The binder limits which types the file may create.
                    bf.Binder = new StepRecordBinder();
                    this.Step_no = (Dictionary<STEP_NO, string>)bf.Deserialize(ss);
                }

                this.updateGridView();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// 历史记录反序列化时只允许表格记录所用的类型
        /// </summary>
        private sealed class StepRecordBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Only the types a saved step record uses. The comparer entry is the type the runtime
            /// picks for STEP_NO keys, which Dictionary serializes along with its data.
            /// </summary>
            private static readonly Type[] _allowedTypes =
            {
                typeof(Dictionary<STEP_NO, string>),
                typeof(KeyValuePair<STEP_NO, string>),
                typeof(KeyValuePair<STEP_NO, string>[]),
                typeof(STEP_NO),
                typeof(string),
                EqualityComparer<STEP_NO>.Default.GetType()
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Looks the type up by full name plus assembly. A name that cannot be resolved
                // gives null.
                Type type = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName), false);
                // Anything unresolved or not in the list throws and stops loading. UpdataGride
                // logs it and keeps the current record.
                if (type == null || !_allowedTypes.Contains(type))
                {
                    throw new System.Runtime.Serialization.SerializationException("历史记录包含不允许的类型：" + typeName);
                }
                return type;
            }
        }

        /// <summary>
        /// 界面配置信息
        /// </summary>
        /// <returns></returns>
        private string SaveConfigInterface()
        {
            // Builds text listing each setting as shown to the user, with the fallback defaults
            // below. ΔP is shown unconverted, as the leak check reads it.
            return string.Empty
                                         + string.Format("负压校准保存路径:{0}\r\n\r\n", _config.NPSavePath) + "\r\n"
                                         + string.Format("P0(测堵判断压力):{0}({1})\r\n\r\n", ToDisplayValue(_config.NPPluggingValue, Common.Unit.UnitIndex.负压), "Kpa")
                                         + string.Format("T1(测堵打开高真空时间):{0}({1})\r\n\r\n", ToDisplayValue(_config.NPHighTime, Common.Unit.UnitIndex.时间秒), "s") + "\r\n"
                                         + string.Format("ΔP(测漏判定压力):{0}KPa/Min\r\n\r\n", _config.NPLeakValue)
                                         + string.Format("T0(测漏抽真空时间):{0}({1})\r\n\r\n", ToDisplayValue(_config.NPLeakTime, Common.Unit.UnitIndex.时间秒), "s")
                                         + string.Format("T3(测漏延时关闭高真空):{0}({1})\r\n\r\n", ToDisplayValue(_config.NPDelayedCloseHigh, Common.Unit.UnitIndex.时间秒), "s")
                                         + string.Format("T4(测漏保压时间):{0}({1})\r\n\r\n", ToDisplayValue(_config.NPPressurePreserving, Common.Unit.UnitIndex.时间秒), "s")
                                         + string.Format("T5(测漏检测时间):{0}({1})\r\n\r\n", ToDisplayValue(_config.NPTestingTime, Common.Unit.UnitIndex.时间秒), "s")
                                         + string.Format("P9(测漏检测气压下限):{0}({1})\r\n\r\n", ToDisplayValue(_config.NPLeakRatePressL, Common.Unit.UnitIndex.负压), "Kpa")
                                         + string.Format("P10(测漏检测气压上限):{0}({1})\r\n\r\n", ToDisplayValue(_config.NPLeakRatePressH, Common.Unit.UnitIndex.负压), "Kpa") + "\r\n"
                                         + string.Format("P4(低真空上限):{0}({1})\r\n\r\n", ToDisplayValue(_config.NPLowUpper, Common.Unit.UnitIndex.负压), "Kpa")
                                         + string.Format("P3(低真空下限):{0}({1})\r\n\r\n", ToDisplayValue(_config.NPLowLower, Common.Unit.UnitIndex.负压), "Kpa")
                                         + string.Format("抽低真空时间:{0}({1})\r\n\r\n", ToDisplayValue(_config.NPLowTime, Common.Unit.UnitIndex.时间秒), "s") + "\r\n"
                                         + string.Format("压床闭合等待验证时间:{0}({1})\r\n\r\n", ToDisplayValue(_config.NPPressPressTime, Common.Unit.UnitIndex.时间秒), "s")
                                         + string.Format("压床张开等待验证时间:{0}({1})\r\n\r\n", ToDisplayValue(_config.NPPressOpenTime, Common.Unit.UnitIndex.时间秒), "s") + "\r\n\r\n\r\n\r\n"
                                         + "若格式有误使用以下默认值：\r\n\r\n"
                                         + string.Format("P0(测堵判断压力)--设置格式有误，使用默认值{0}Kpa\r\n\r\n", constNPPluggingValue)
                                         + string.Format("T1(测堵打开高真空时间)--设置格式有误，使用默认值{0}秒\r\n\r\n", constNPHighTime)
                                         + string.Format("ΔP(测漏判定压力)--设置格式有误，使用默认值{0}KPa/Min\r\n\r\n", constNPLeakValue)
                                         + string.Format("T0(测漏抽真空时间)--设置格式有误，使用默认值{0}秒\r\n\r\n", constNPLeakTime)
                                         + string.Format("T3(测漏延时关闭高真空)--设置格式有误，使用默认值{0}秒\r\n\r\n", constNPDelayedCloseHigh)
                                         + string.Format("T4(测漏保压时间)--设置格式有误，使用默认值{0}秒\r\n\r\n", constNPPressurePreserving)
                                         + string.Format("T5(测漏检测时间)--设置格式有误，使用默认值{0}秒\r\n\r\n", constNPTestingTime)
                                         + string.Format("P9(测漏检测气压下限)--设置格式有误，使用默认值{0}Kpa\r\n\r\n", constNPLeakRatePressL)
                                         + string.Format("P10(测漏检测气压上限)--设置格式有误，使用默认值{0}Kpa\r\n\r\n", constNPLeakRatePressH)
                                         + string.Format("P4(低真空上限)--设置格式有误，使用默认值{0}Kpa\r\n\r\n", constNPLowUpper)
                                         + string.Format("P3(低真空下限)--设置格式有误，使用默认值{0}Kpa\r\n\r\n", constNPLowLower)
                                         + string.Format("抽低真空时间-设置格式有误，使用默认值{0}秒\r\n\r\n", constNPLowTime)
                                         + string.Format("压床闭合等待验证时间-设置格式有误，使用默认值{0}秒\r\n\r\n", constNPPressPressTime)
                                         + string.Format("压床张开等待验证时间-设置格式有误，使用默认值{0}秒\r\n\r\n", constNPPressOpenTime);
        }
        /// <summary>
        /// 更新表格界面
        /// </summary>
        private void UpdataConfigInterface()
        {
            try
            {
                // Records saved without a settings snapshot open no window.
                if (!this.Step_no.ContainsKey(STEP_NO.ConfigInformation))
                {
                    return;
                }

                string strMsg = this.Step_no[STEP_NO.ConfigInformation];

                // Only one settings window is kept; the old one is closed first.
                if (this.scWnd != null)
                {
                    this.scWnd.Close();
                }

                this.scWnd = new ShowConfigWnd(this.Height);
                scWnd.Show();

                // The window sits just right of this form unless that would pass the primary
                // screen's edge. For example, Left 1200 + Width 743 = 1943, and with a 1920-wide
                // screen and a 300-wide window, 1943 ≥ 1620, so it is placed inside the form's
                // right edge at 1643.
                if (this.Left + this.Width >= Screen.PrimaryScreen.Bounds.Width - scWnd.Width)
                {
                    scWnd.Left = this.Left + this.Width - scWnd.Width;
                    scWnd.Top = this.Top;
                }
                else
                {
                    scWnd.Left = this.Left + this.Width; ;
                    scWnd.Top = this.Top;
                }

                scWnd.HistoryConfig(strMsg, strNegaPressCaliINI);
            }
            catch (Exception err)
            {
                Common.LogNegaPress.LogError(string.Format("负压校准--更新配置信息窗体，异常：{0}", err.Message));
            }
        }

        private void contextMenuGrid_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // File and history items are disabled during any run. The tooltip says whether
            // production or a manual test is the cause.
            if (IsAuto())
            {
                if (this.bAutoTest)
                {
                    this.MenuItemOpenFile.Enabled = false;
                    this.MenuItemOpenFile.ToolTipText = "生产模式下，不可使用";
                    this.MenuItemHistoryData.Enabled = false;
                    this.MenuItemHistoryData.ToolTipText = "生产模式下，不可使用";
                }
                else
                {
                    this.MenuItemOpenFile.Enabled = false;
                    this.MenuItemOpenFile.ToolTipText = "正在测试中，不可使用";
                    this.MenuItemHistoryData.Enabled = false;
                    this.MenuItemHistoryData.ToolTipText = "正在测试中，不可使用";
                }
            }
            else
            {
                this.MenuItemOpenFile.Enabled = true;
                this.MenuItemHistoryData.Enabled = true;
                this.MenuItemOpenFile.ToolTipText = "";
                this.MenuItemHistoryData.ToolTipText = "";
            }

        }

        //双击提示结果信息
        private void dataGridViewNegativePressCali_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridViewRow rowTmp = this.dataGridViewNegativePressCali.CurrentRow;

                if (rowTmp == null)
                {
                    return;
                }

                // Reads the result text shown in the cell, so a long record can be read in full in
                // a message box.
                string strMes = rowTmp.Cells[this.colResult.Index].EditedFormattedValue.ToString();

                if (string.IsNullOrWhiteSpace(strMes))
                {
                    return;
                }

                System.Windows.Forms.MessageBox.Show(strMes, Common.Resource.Resource.view, MessageBoxButtons.OK);

            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("负压校准--双击表格结果信息，弹出提示框便于查看异常：" + err.ToString());
            }
        }
        #endregion
        #region  定时30秒钟

        /// <summary>
        /// 秒为单位的定时器
        /// </summary>
        /// <param name="nSecond"></param>
        private void ThreadSleep(int nSecond)
        {
            try
            {
                // Sleeps in chunks of at most 30 s. For example, 75 s gives two 30 s sleeps and
                // then 15 s. A negative value makes Thread.Sleep throw, which is caught, so no
                // wait happens.
                int count = nSecond / 30;
                int remainder = nSecond % 30;
                for (int i = 0; i < count; i++)
                {
                    Thread.Sleep(30000);
                }
                if (remainder != 0)
                {
                    Thread.Sleep(remainder * 1000);
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("负压校准线--线程停顿时间异常：" + err.ToString());
            }
        }
        #endregion

        #region XLS操作
        private void ClearXls()
        {
            // The next title write builds a fresh workbook.
            _workbook2003 = null;
            _sheetOne = null;
        }
        private void InitXls()
        {
            try
            {
                // Only the first call in a run builds the sheet. Later calls keep what has been
                // written.
                if (_workbook2003 != null)
                {
                    return;
                }
                _workbook2003 = new HSSFWorkbook();
                _workbook2003.CreateSheet("负压校准实测");
                _sheetOne = (HSSFSheet)_workbook2003.GetSheet("负压校准实测");

                //调色板   
                HSSFPalette palette = _workbook2003.GetCustomPalette();
                // The palette slot for black is redefined as light blue. The borders below use
                // that slot, so they show in that colour.
                palette.SetColorAtIndex(HSSFColor.Black.Index, 184, 204, 228); //将某种颜色对象的索引值和你所定义的颜色想匹配  

                _styleWhite = _workbook2003.CreateCellStyle();
                InitCellStyle(_styleWhite);
                // FindColor returns the palette entry closest to the given RGB, and its index
                // becomes the fill.
                _styleWhite.FillForegroundColor = palette.FindColor(255, 255, 255).Indexed;


                //Title颜色
                ICellStyle styleBlue = _workbook2003.CreateCellStyle();
                InitCellStyle(styleBlue);
                styleBlue.FillForegroundColor = palette.FindColor(0, 204, 255).Indexed;

                //抽真空负压值,抽真空时间;起始负压值,起始时间;终止负压值,终止时间;漏率抽真空负压值颜色
                _styleGreen = _workbook2003.CreateCellStyle();
                InitCellStyle(_styleGreen);
                _styleGreen.FillForegroundColor = palette.FindColor(153, 204, 00).Indexed;

                //起始负压值,起始时间颜色
                _styleYellow = _workbook2003.CreateCellStyle();
                InitCellStyle(_styleYellow);
                _styleYellow.FillForegroundColor = palette.FindColor(255, 204, 153).Indexed;




                //sheet的列宽
                _sheetOne.SetColumnWidth(this._dataTitleColnums, 2560);
                //起始偏移
                _sheetOne.SetColumnWidth(this._dataTitleColnums + 1, 2560);
                // 2560 is 10 characters wide in the file format's 1/256-character units. All 15
                // columns get the same width.
                _sheetOne.SetColumnWidth(this._dataTitleColnums + 2, 2560);
                _sheetOne.SetColumnWidth(this._dataTitleColnums + 3, 2560);
                //负压偏移
                _sheetOne.SetColumnWidth(this._dataTitleColnums + 4, 2560);
                _sheetOne.SetColumnWidth(this._dataTitleColnums + 5, 2560);
                _sheetOne.SetColumnWidth(this._dataTitleColnums + 6, 2560);

                //漏率偏移
                //抽真空负压值   
                _sheetOne.SetColumnWidth(this._dataTitleColnums + 7, 2560);
                _sheetOne.SetColumnWidth(this._dataTitleColnums + 8, 2560);
                //起始负压值,起始时间;  
                _sheetOne.SetColumnWidth(this._dataTitleColnums + 9, 2560);
                _sheetOne.SetColumnWidth(this._dataTitleColnums + 10, 2560);
                //终止负压值,终止时间;  
                _sheetOne.SetColumnWidth(this._dataTitleColnums + 11, 2560);
                _sheetOne.SetColumnWidth(this._dataTitleColnums + 12, 2560);
                //每个漏率值
                _sheetOne.SetColumnWidth(this._dataTitleColnums + 13, 2560);
                _sheetOne.SetColumnWidth(this._dataTitleColnums + 14, 2560);

                // Rows 0 to 4 are each merged across all 15 columns for the description lines.
                _sheetOne.AddMergedRegion(new CellRangeAddress(this._descriptionRows, this._descriptionRows, 0, this._descriptionAreaCols - 1));
                _sheetOne.AddMergedRegion(new CellRangeAddress(this._descriptionRows + 1, this._descriptionRows + 1, 0, this._descriptionAreaCols - 1));
                _sheetOne.AddMergedRegion(new CellRangeAddress(this._descriptionRows + 2, this._descriptionRows + 2, 0, this._descriptionAreaCols - 1));
                _sheetOne.AddMergedRegion(new CellRangeAddress(this._descriptionRows + 3, this._descriptionRows + 3, 0, this._descriptionAreaCols - 1));
                _sheetOne.AddMergedRegion(new CellRangeAddress(this._descriptionRows + 4, this._descriptionRows + 4, 0, this._descriptionAreaCols - 1));

                // "设备通道" spans rows 5 and 6 of column 0.
                _sheetOne.AddMergedRegion(new CellRangeAddress(this._dataTitleRows, this._dataTitleRows + 1, this._dataTitleColnums, this._dataTitleColnums));
                // Group title blocks: columns 1 to 3 low vacuum, 4 to 6 blockage, 7 to 14 leak.
                // The WriteTitle methods fill cells 1, 4 and 7.
                _sheetOne.AddMergedRegion(new CellRangeAddress(this._dataTitleRows, this._dataTitleRows, this._dataTitleColnums + 1, this._dataTitleColnums + 3));
                _sheetOne.AddMergedRegion(new CellRangeAddress(this._dataTitleRows, this._dataTitleRows, this._dataTitleColnums + 4, this._dataTitleColnums + 6));
                _sheetOne.AddMergedRegion(new CellRangeAddress(this._dataTitleRows, this._dataTitleRows, this._dataTitleColnums + 7, this._dataTitleColnums + 14));

                //标题
                {
                    // Title cells 1, 4 and 7 are created here, so WriteTitleValues can find them.
                    IRow excelrow = _sheetOne.CreateRow(this._dataTitleRows);
                    ICell excelcell0 = excelrow.CreateCell(this._dataTitleColnums);
                    excelcell0.SetCellValue("设备通道");
                    excelcell0.CellStyle = styleBlue;
                    excelrow.CreateCell(this._dataTitleColnums + 1).CellStyle = styleBlue;
                    excelrow.CreateCell(this._dataTitleColnums + 4).CellStyle = styleBlue;
                    excelrow.CreateCell(this._dataTitleColnums + 7).CellStyle = styleBlue;
                }
                //子标题
                {
                    // Subtitles match the data columns that the WriteData methods fill.
                    IRow excelrow = _sheetOne.CreateRow(this._dataTitleRows + 1);
                    ICell excelcell1 = excelrow.CreateCell(this._dataTitleColnums + 1);
                    excelcell1.SetCellValue("工装负压值");
                    excelcell1.CellStyle = styleBlue;
                    ICell excelcell2 = excelrow.CreateCell(this._dataTitleColnums + 2);
                    excelcell2.SetCellValue("测量日期");
                    excelcell2.CellStyle = styleBlue;
                    ICell excelcell3 = excelrow.CreateCell(this._dataTitleColnums + 3);
                    excelcell3.SetCellValue("结果");
                    excelcell3.CellStyle = styleBlue;
                    ICell excelcell4 = excelrow.CreateCell(this._dataTitleColnums + 4);
                    excelcell4.SetCellValue("工装负压值");
                    excelcell4.CellStyle = styleBlue;
                    ICell excelcell5 = excelrow.CreateCell(this._dataTitleColnums + 5);
                    excelcell5.SetCellValue("测量日期");
                    excelcell5.CellStyle = styleBlue;
                    ICell excelcell6 = excelrow.CreateCell(this._dataTitleColnums + 6);
                    excelcell6.SetCellValue("结果");
                    excelcell6.CellStyle = styleBlue;

                    ICell excelcell7 = excelrow.CreateCell(this._dataTitleColnums + 7);
                    excelcell7.SetCellValue("抽高真空负压值");
                    excelcell7.CellStyle = styleBlue;

                    ICell excelcell8 = excelrow.CreateCell(this._dataTitleColnums + 8);
                    excelcell8.SetCellValue("抽真空时间");
                    excelcell8.CellStyle = styleBlue;

                    ICell excelcell9 = excelrow.CreateCell(this._dataTitleColnums + 9);
                    excelcell9.SetCellValue("起始负压值");
                    excelcell9.CellStyle = styleBlue;

                    ICell excelcell10 = excelrow.CreateCell(this._dataTitleColnums + 10);
                    excelcell10.SetCellValue("起始时间");
                    excelcell10.CellStyle = styleBlue;

                    ICell excelcell11 = excelrow.CreateCell(this._dataTitleColnums + 11);
                    excelcell11.SetCellValue("终止负压值");
                    excelcell11.CellStyle = styleBlue;

                    ICell excelcell12 = excelrow.CreateCell(this._dataTitleColnums + 12);
                    excelcell12.SetCellValue("终止时间");
                    excelcell12.CellStyle = styleBlue;

                    ICell excelcell13 = excelrow.CreateCell(this._dataTitleColnums + 13);
                    excelcell13.SetCellValue("漏率");
                    excelcell13.CellStyle = styleBlue;

                    ICell excelcell14 = excelrow.CreateCell(this._dataTitleColnums + 14);
                    excelcell14.SetCellValue("结果");
                    excelcell14.CellStyle = styleBlue;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("负压校准xls InitXls时异常:" + err.ToString());
            }
        }
        private void InitCellStyle(ICellStyle style)
        {
            try
            {
                // Centred, solid fill and thin borders on every side. Each style differs only in
                // fill colour.
                style.VerticalAlignment = VerticalAlignment.Center;
                style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                style.FillPattern = FillPattern.SolidForeground;

                style.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin; //下边框   
                style.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;//左边框   
                style.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;//右边框   
                style.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;//上边框 
                // Border colour uses the black slot that InitXls redefines.
                style.BottomBorderColor = HSSFColor.Black.Index;
                style.LeftBorderColor = HSSFColor.Black.Index;
                style.RightBorderColor = HSSFColor.Black.Index;
                style.TopBorderColor = HSSFColor.Black.Index;
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("负压校准xls InitCellStyle时异常:" + err.ToString());
            }
        }

        private void WriteDescriptionArea()
        {
            try
            {
                // Nothing is written if no measurement created a workbook in this run.
                if (_workbook2003 == null || _sheetOne == null)
                {
                    return;
                }

                // The device IP line is written only while a device is connected.
                if (this.Dev != null)
                {
                    _sheetOne.CreateRow(this._descriptionRows).CreateCell(0).SetCellValue(string.Format("中位机IP：{0}", this.Dev.IP));
                }
                // Layer is one-based and two digits, for example 03.
                _sheetOne.CreateRow(this._descriptionRows + 1).CreateCell(0).SetCellValue(string.Format("层号：{0:D2}", this._fixIndexInDev + 1));
                _sheetOne.CreateRow(this._descriptionRows + 2).CreateCell(0).SetCellValue(string.Format("最后生成日期：{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                _sheetOne.CreateRow(this._descriptionRows + 3).CreateCell(0).SetCellValue(string.Format("负压单位：KPa", this._fixIndexInDev + 1));
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("负压校准xls写描述区域时异常:" + err.ToString());
            }
        }
        private void SaveXls()
        {
            try
            {
                // A run that produced no measurement writes no xls.
                if (_workbook2003 == null || _sheetOne == null)
                {
                    return;
                    
                }

                // The description is filled just before saving, so its timestamp is the save time.
                this.WriteDescriptionArea();
                // A blank save path is replaced in the shared config itself, so later steps also
                // use this default.
                if (string.IsNullOrWhiteSpace(this._config.NPSavePath))
                {
                    this._config.NPSavePath = "C:\\负压工装";
                }
                string strFileDir = string.Format("{0}\\{1}", this._config.NPSavePath, strNegaPressCaliINI);

                if (!Directory.Exists(strFileDir))
                {
                    Directory.CreateDirectory(strFileDir);
                }

                // Written as <run>.xls in the run's folder, replacing any earlier file.
                string strFilePath = string.Format("{0}\\{1}.xls", strFileDir, strNegaPressCaliINI);

                using (FileStream f = new FileStream(strFilePath, FileMode.Create))
                {
                    _workbook2003.Write(f);
                }
                OutPrintStr("生成xls保存路径:" + strFilePath);
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("保存负压校准xls时异常:" + err.ToString());
            }
            finally
            {
                // The workbook is closed after every attempt, but it stays referenced until
                // GetReady clears it.
                if (_workbook2003 != null)
                {
                    _workbook2003.Close();
                }
            }
        }
        private void WriteTitleValues(int RowIndex, int ColnumIndex, string strMsg)
        {
            try
            {
                // The first title write of a run builds the workbook, and data writes need it, so
                // each measurement writes its title before its rows.
                InitXls();
                if (_workbook2003 == null || _sheetOne == null)
                {
                    return;
                }

                // Assumes InitXls created the title row and cell. Other cells would be null and
                // throw, which is caught below.
                IRow row = _sheetOne.GetRow(RowIndex);
                ICell cell = row.GetCell(ColnumIndex);
                cell.SetCellValue(strMsg);
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("写标题值WriteTitleValues异常:" + err.ToString());
            }
        }
        private void WriteTitleMeasuringLowWacuum(string strMsg)
        {
            // Low vacuum titles column 1, blockage column 4 and leak column 7.
            WriteTitleValues(this._dataTitleRows, this._dataTitleColnums + 1, strMsg);
        }
        private void WriteTitleMeasuringPlug(string strMsg)
        {
            WriteTitleValues(this._dataTitleRows, this._dataTitleColnums + 4, strMsg);
        }
        private void WriteTitleMeasuringLeakDetection(string strMsg)
        {
            WriteTitleValues(this._dataTitleRows, this._dataTitleColnums + 7, strMsg);
        }

        private void WriteDataMeasuringLowWacuum(int nDevNumbel, double nPressureValue, string strTestTime, string strResult)
        {
            try
            {
                IRow row = null;
                // Rows are skipped silently while no workbook exists.
                if (!this.WriteDataInitDevNumbel(nDevNumbel, ref row))
                {
                    return;
                }

                // Low-vacuum data: value, time and result in columns 1 to 3.
                this.AssignmentCell(row, this._dataColnums + 1, nPressureValue.ToString(), this._styleWhite);
                this.AssignmentCell(row, this._dataColnums + 2, strTestTime, this._styleYellow);
                this.AssignmentCell(row, this._dataColnums + 3, strResult, this._styleGreen);
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("xls写数据测低真空;异常：" + err.ToString());
            }
        }
        private void WriteDataMeasuringPlug(int nDevNumbel, double nPressureValue, string strTestTime, string strResult)
        {
            try
            {
                IRow row = null;
                if (!this.WriteDataInitDevNumbel(nDevNumbel, ref row))
                {
                    return;
                }

                // Blockage data goes in columns 4 to 6.
                this.AssignmentCell(row, this._dataColnums + 4, nPressureValue.ToString(), this._styleWhite);
                this.AssignmentCell(row, this._dataColnums + 5, strTestTime, this._styleYellow);
                this.AssignmentCell(row, this._dataColnums + 6, strResult, this._styleGreen);
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("xls写数据测堵;异常：" + err.ToString());
            }
        }

        private void WriteDataMeasuringLeakDetection_1(int nDevNumbel, double nPressureValue, string strTestTime)
        {
            try
            {
                IRow row = null;
                if (!this.WriteDataInitDevNumbel(nDevNumbel, ref row))
                {
                    return;
                }

                // High-vacuum value and time go in columns 7 and 8.
                this.AssignmentCell(row, this._dataColnums + 7, nPressureValue.ToString(), this._styleWhite);

                this.AssignmentCell(row, this._dataColnums + 8, strTestTime, this._styleYellow);//测量日期
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("xls写数据测漏_抽高真空负压值;异常：" + err.ToString());
            }
        }
        private void WriteDataMeasuringLeakDetection_2(int nDevNumbel, double nPressureValue, string strTestTime)
        {
            try
            {
                IRow row = null;
                if (!this.WriteDataInitDevNumbel(nDevNumbel, ref row))
                {
                    return;
                }

                // First rate value and time go in columns 9 and 10.
                this.AssignmentCell(row, this._dataColnums + 9, nPressureValue.ToString(), this._styleWhite);

                this.AssignmentCell(row, this._dataColnums + 10, strTestTime, this._styleYellow);
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("xls写数据测漏_起始负压值;异常：" + err.ToString());
            }
        }
        private void WriteDataMeasuringLeakDetection_3(int nDevNumbel, double nPressureValue, string strTestTime, double dLeak, string strResult)
        {
            try
            {
                IRow row = null;
                if (!this.WriteDataInitDevNumbel(nDevNumbel, ref row))
                {
                    return;
                }

                // Second value, time, leak rate and result fill columns 11 to 14.
                AssignmentCell(row, this._dataColnums + 11, nPressureValue.ToString(), this._styleWhite);
                AssignmentCell(row, this._dataColnums + 12, strTestTime, this._styleYellow);
                AssignmentCell(row, this._dataColnums + 13, dLeak.ToString(), this._styleWhite);
                AssignmentCell(row, this._dataColnums + 14, strResult, this._styleGreen);
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("xls写数据测漏_终止负压值+漏率+结果;异常：" + err.ToString());
            }
        }

        private void AssignmentCell(IRow row, int nColnumIndex, string strMsg, ICellStyle style)
        {
            try
            {
                //向XLS新行中添加1列单元格
                ICell cell = row.GetCell(nColnumIndex);
                // Reuses an existing cell, so several measurements can share one channel row.
                if (cell == null)
                {
                    cell = row.CreateCell(nColnumIndex);
                }
                cell.SetCellValue(strMsg);

                // A null style leaves the cell's formatting as it is.
                if (style != null)
                {
                    cell.CellStyle = style;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("xls赋值单元;异常：" + err.ToString());
            }
        }

        private bool WriteDataInitDevNumbel(int nDevNumbel, ref IRow row)
        {
            try
            {
                // Fails while the workbook or the fill styles do not exist, so callers write
                // nothing.
                if (_workbook2003 == null || _sheetOne == null || _styleGreen == null || _styleYellow == null)
                {
                    return false;
                }

                // Channel n maps to sheet row 7 + n - 1, and that row is created on first use.
                row = _sheetOne.GetRow(this._dataRows + nDevNumbel - 1);
                if (row == null)
                {
                    row = _sheetOne.CreateRow(this._dataRows + nDevNumbel - 1);
                }

                //初始化设备号
                if (row.GetCell(this._dataColnums) == null)
                {
                    // The channel number is written once, by whichever measurement reaches the row
                    // first.
                    ICell icell = row.CreateCell(this._dataColnums);
                    //向XLS新行中添加1列单元格  
                    icell.SetCellValue(nDevNumbel);
                    icell.CellStyle = _styleWhite;
                }
                return true;
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("xls写数据,初始化设备号;异常：" + err.ToString());
                return false;
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container's components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Button texts and combo box items set here are the strings the handlers
        /// compare against.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NegaPressCali));
            this.grpOutput = new System.Windows.Forms.GroupBox();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.contextMenutxtOutput = new System.Windows.Forms.ContextMenuStrip();
            this.MenuItemEmpty = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewNegativePressCali = new CommonCtrl.DataGridViewNF();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAdopt = new System.Windows.Forms.DataGridViewImageColumn();
            this.contextMenuGrid = new System.Windows.Forms.ContextMenuStrip();
            this.MenuItemOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHistoryData = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOpenPressbed = new System.Windows.Forms.Button();
            this.btnClosePressbed = new System.Windows.Forms.Button();
            this.btnWorkNOSupply = new System.Windows.Forms.Button();
            this.btnWorkYesSupply = new System.Windows.Forms.Button();
            this.btnCloseHighVacuum = new System.Windows.Forms.Button();
            this.btnOpenHighVacuum = new System.Windows.Forms.Button();
            this.btnOnline = new System.Windows.Forms.Button();
            this.btnValveReset = new System.Windows.Forms.Button();
            this.btnClosePositivePressure = new System.Windows.Forms.Button();
            this.btnOpenPositivePressure = new System.Windows.Forms.Button();
            this.btnCloseLowVacuum = new System.Windows.Forms.Button();
            this.btnOpenLowVacuum = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnGetnegatPress = new System.Windows.Forms.Button();
            this.grpConsole = new System.Windows.Forms.GroupBox();
            this.cmbGetnegatPress = new System.Windows.Forms.ComboBox();
            this.btnCloseTest = new System.Windows.Forms.Button();
            this.lblState = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.grpOutput.SuspendLayout();
            this.contextMenutxtOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNegativePressCali)).BeginInit();
            this.contextMenuGrid.SuspendLayout();
            this.grpConsole.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOutput
            // 
            this.grpOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOutput.Controls.Add(this.txtOutput);
            this.grpOutput.Location = new System.Drawing.Point(12, 398);
            this.grpOutput.Name = "grpOutput";
            this.grpOutput.Size = new System.Drawing.Size(719, 202);
            this.grpOutput.TabIndex = 0;
            this.grpOutput.TabStop = false;
            this.grpOutput.Text = "输出提示";
            // 
            // txtOutput
            // 
            this.txtOutput.ContextMenuStrip = this.contextMenutxtOutput;
            this.txtOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOutput.Location = new System.Drawing.Point(3, 17);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOutput.Size = new System.Drawing.Size(713, 182);
            this.txtOutput.TabIndex = 0;
            // 
            // contextMenutxtOutput
            // 
            this.contextMenutxtOutput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemEmpty,
            this.MenuItemHistory});
            this.contextMenutxtOutput.Name = "contextMenutxtOutput";
            this.contextMenutxtOutput.Size = new System.Drawing.Size(149, 48);
            // 
            // MenuItemEmpty
            // 
            this.MenuItemEmpty.Name = "MenuItemEmpty";
            this.MenuItemEmpty.Size = new System.Drawing.Size(148, 22);
            this.MenuItemEmpty.Text = "清空";
            this.MenuItemEmpty.Click += new System.EventHandler(this.MenuItemEmpty_Click);
            // 
            // MenuItemHistory
            // 
            this.MenuItemHistory.Name = "MenuItemHistory";
            this.MenuItemHistory.Size = new System.Drawing.Size(148, 22);
            this.MenuItemHistory.Text = "查看历史日志";
            this.MenuItemHistory.Click += new System.EventHandler(this.MenuItemHistory_Click);
            // 
            // dataGridViewNegativePressCali
            // 
            this.dataGridViewNegativePressCali.AllowUserToAddRows = false;
            this.dataGridViewNegativePressCali.AllowUserToResizeRows = false;
            this.dataGridViewNegativePressCali.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewNegativePressCali.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNegativePressCali.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colResult,
            this.colAdopt});
            this.dataGridViewNegativePressCali.ContextMenuStrip = this.contextMenuGrid;
            this.dataGridViewNegativePressCali.EnableHeadersVisualStyles = false;
            this.dataGridViewNegativePressCali.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewNegativePressCali.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewNegativePressCali.Name = "dataGridViewNegativePressCali";
            this.dataGridViewNegativePressCali.ReDrawHead = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNegativePressCali.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewNegativePressCali.RowHeadersVisible = false;
            this.dataGridViewNegativePressCali.RowHeadersWidth = 40;
            this.dataGridViewNegativePressCali.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewNegativePressCali.RowTemplate.Height = 23;
            this.dataGridViewNegativePressCali.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewNegativePressCali.Size = new System.Drawing.Size(506, 377);
            this.dataGridViewNegativePressCali.TabIndex = 11;
            this.dataGridViewNegativePressCali.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewNegativePressCali_MouseDoubleClick);
            // 
            // colName
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colName.DefaultCellStyle = dataGridViewCellStyle2;
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 160;
            // 
            // colResult
            // 
            this.colResult.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colResult.DefaultCellStyle = dataGridViewCellStyle3;
            this.colResult.HeaderText = "结果";
            this.colResult.Name = "colResult";
            this.colResult.ReadOnly = true;
            this.colResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAdopt
            // 
            this.colAdopt.HeaderText = "通过";
            this.colAdopt.Name = "colAdopt";
            this.colAdopt.ReadOnly = true;
            this.colAdopt.Width = 50;
            // 
            // contextMenuGrid
            // 
            this.contextMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemOpenFile,
            this.MenuItemHistoryData});
            this.contextMenuGrid.Name = "contextMenutxtOutput";
            this.contextMenuGrid.Size = new System.Drawing.Size(173, 48);
            this.contextMenuGrid.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuGrid_Opening);
            // 
            // MenuItemOpenFile
            // 
            this.MenuItemOpenFile.Name = "MenuItemOpenFile";
            this.MenuItemOpenFile.Size = new System.Drawing.Size(172, 22);
            this.MenuItemOpenFile.Text = "打开当前文件目录";
            this.MenuItemOpenFile.Click += new System.EventHandler(this.MenuItemOpenFile_Click);
            // 
            // MenuItemHistoryData
            // 
            this.MenuItemHistoryData.Name = "MenuItemHistoryData";
            this.MenuItemHistoryData.Size = new System.Drawing.Size(172, 22);
            this.MenuItemHistoryData.Text = "查看历史数据";
            this.MenuItemHistoryData.Click += new System.EventHandler(this.MenuItemHistoryData_Click);
            // 
            // btnOpenPressbed
            // 
            this.btnOpenPressbed.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton; 
            this.btnOpenPressbed.Location = new System.Drawing.Point(18, 20);
            this.btnOpenPressbed.Name = "btnOpenPressbed";
            this.btnOpenPressbed.Size = new System.Drawing.Size(75, 23);
            this.btnOpenPressbed.TabIndex = 12;
            this.btnOpenPressbed.Text = "打开压床";
            this.btnOpenPressbed.Click += new System.EventHandler(this.btnOpenPressbed_Click);
            // 
            // btnClosePressbed
            // 
            this.btnClosePressbed.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClosePressbed.Location = new System.Drawing.Point(114, 20);
            this.btnClosePressbed.Name = "btnClosePressbed";
            this.btnClosePressbed.Size = new System.Drawing.Size(75, 23);
            this.btnClosePressbed.TabIndex = 13;
            this.btnClosePressbed.Text = "闭合压床";
            this.btnClosePressbed.Click += new System.EventHandler(this.btnClosePressbed_Click);
            // 
            // btnWorkNOSupply
            // 
            this.btnWorkNOSupply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnWorkNOSupply.Location = new System.Drawing.Point(114, 49);
            this.btnWorkNOSupply.Name = "btnWorkNOSupply";
            this.btnWorkNOSupply.Size = new System.Drawing.Size(75, 23);
            this.btnWorkNOSupply.TabIndex = 15;
            this.btnWorkNOSupply.Text = "工装去电";
            this.btnWorkNOSupply.Click += new System.EventHandler(this.btnWorkNOSupply_Click);
            // 
            // btnWorkYesSupply
            // 
            this.btnWorkYesSupply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnWorkYesSupply.Location = new System.Drawing.Point(18, 49);
            this.btnWorkYesSupply.Name = "btnWorkYesSupply";
            this.btnWorkYesSupply.Size = new System.Drawing.Size(75, 23);
            this.btnWorkYesSupply.TabIndex = 14;
            this.btnWorkYesSupply.Text = "工装给电";
            this.btnWorkYesSupply.Click += new System.EventHandler(this.btnWorkYesSupply_Click);
            // 
            // btnCloseHighVacuum
            // 
            this.btnCloseHighVacuum.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCloseHighVacuum.Location = new System.Drawing.Point(114, 105);
            this.btnCloseHighVacuum.Name = "btnCloseHighVacuum";
            this.btnCloseHighVacuum.Size = new System.Drawing.Size(75, 23);
            this.btnCloseHighVacuum.TabIndex = 17;
            this.btnCloseHighVacuum.Text = "闭合高真空";
            this.btnCloseHighVacuum.Click += new System.EventHandler(this.btnCloseHighVacuum_Click);
            // 
            // btnOpenHighVacuum
            // 
            this.btnOpenHighVacuum.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOpenHighVacuum.Location = new System.Drawing.Point(18, 105);
            this.btnOpenHighVacuum.Name = "btnOpenHighVacuum";
            this.btnOpenHighVacuum.Size = new System.Drawing.Size(75, 23);
            this.btnOpenHighVacuum.TabIndex = 16;
            this.btnOpenHighVacuum.Text = "打开高真空";
            this.btnOpenHighVacuum.Click += new System.EventHandler(this.btnOpenHighVacuum_Click);
            // 
            // btnOnline
            // 
            this.btnOnline.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton; 
            this.btnOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOnline.Location = new System.Drawing.Point(647, 601);
            this.btnOnline.Name = "btnOnline";
            this.btnOnline.Size = new System.Drawing.Size(75, 23);
            this.btnOnline.TabIndex = 23;
            this.btnOnline.Text = "联机";
            this.btnOnline.Click += new System.EventHandler(this.btnOnline_Click);
            // 
            // btnValveReset
            // 
            this.btnValveReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnValveReset.Location = new System.Drawing.Point(67, 76);
            this.btnValveReset.Name = "btnValveReset";
            this.btnValveReset.Size = new System.Drawing.Size(75, 23);
            this.btnValveReset.TabIndex = 22;
            this.btnValveReset.Text = "阀门复位";
            this.btnValveReset.Click += new System.EventHandler(this.btnValveReset_Click);
            // 
            // btnClosePositivePressure
            // 
            this.btnClosePositivePressure.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClosePositivePressure.Location = new System.Drawing.Point(114, 164);
            this.btnClosePositivePressure.Name = "btnClosePositivePressure";
            this.btnClosePositivePressure.Size = new System.Drawing.Size(75, 23);
            this.btnClosePositivePressure.TabIndex = 21;
            this.btnClosePositivePressure.Text = "闭合微正压";
            this.btnClosePositivePressure.Click += new System.EventHandler(this.btnClosePositivePressure_Click);
            // 
            // btnOpenPositivePressure
            // 
            this.btnOpenPositivePressure.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOpenPositivePressure.Location = new System.Drawing.Point(18, 163);
            this.btnOpenPositivePressure.Name = "btnOpenPositivePressure";
            this.btnOpenPositivePressure.Size = new System.Drawing.Size(75, 23);
            this.btnOpenPositivePressure.TabIndex = 20;
            this.btnOpenPositivePressure.Text = "打开微正压";
            this.btnOpenPositivePressure.Click += new System.EventHandler(this.btnOpenPositivePressure_Click);
            // 
            // btnCloseLowVacuum
            // 
            this.btnCloseLowVacuum.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCloseLowVacuum.Location = new System.Drawing.Point(114, 134);
            this.btnCloseLowVacuum.Name = "btnCloseLowVacuum";
            this.btnCloseLowVacuum.Size = new System.Drawing.Size(75, 23);
            this.btnCloseLowVacuum.TabIndex = 19;
            this.btnCloseLowVacuum.Text = "闭合低真空";
            this.btnCloseLowVacuum.Click += new System.EventHandler(this.btnCloseLowVacuum_Click);
            // 
            // btnOpenLowVacuum
            // 
            this.btnOpenLowVacuum.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOpenLowVacuum.Location = new System.Drawing.Point(18, 134);
            this.btnOpenLowVacuum.Name = "btnOpenLowVacuum";
            this.btnOpenLowVacuum.Size = new System.Drawing.Size(75, 23);
            this.btnOpenLowVacuum.TabIndex = 18;
            this.btnOpenLowVacuum.Text = "打开低真空";
            this.btnOpenLowVacuum.Click += new System.EventHandler(this.btnOpenLowVacuum_Click);
            // 
            // btnTest
            // 
            this.btnTest.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTest.Location = new System.Drawing.Point(18, 247);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 24;
            this.btnTest.Text = "手动测试";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnGetnegatPress
            // 
            this.btnGetnegatPress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGetnegatPress.Location = new System.Drawing.Point(72, 218);
            this.btnGetnegatPress.Name = "btnGetnegatPress";
            this.btnGetnegatPress.Size = new System.Drawing.Size(75, 23);
            this.btnGetnegatPress.TabIndex = 26;
            this.btnGetnegatPress.Text = "获取负压";
            this.btnGetnegatPress.Click += new System.EventHandler(this.btnGetnegatPress_Click);
            // 
            // grpConsole
            // 
            this.grpConsole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpConsole.Controls.Add(this.cmbGetnegatPress);
            this.grpConsole.Controls.Add(this.btnCloseTest);
            this.grpConsole.Controls.Add(this.btnOpenPressbed);
            this.grpConsole.Controls.Add(this.btnGetnegatPress);
            this.grpConsole.Controls.Add(this.btnClosePressbed);
            this.grpConsole.Controls.Add(this.btnWorkYesSupply);
            this.grpConsole.Controls.Add(this.btnTest);
            this.grpConsole.Controls.Add(this.btnWorkNOSupply);
            this.grpConsole.Controls.Add(this.btnOpenHighVacuum);
            this.grpConsole.Controls.Add(this.btnValveReset);
            this.grpConsole.Controls.Add(this.btnCloseHighVacuum);
            this.grpConsole.Controls.Add(this.btnClosePositivePressure);
            this.grpConsole.Controls.Add(this.btnOpenLowVacuum);
            this.grpConsole.Controls.Add(this.btnOpenPositivePressure);
            this.grpConsole.Controls.Add(this.btnCloseLowVacuum);
            this.grpConsole.Location = new System.Drawing.Point(533, 12);
            this.grpConsole.Name = "grpConsole";
            this.grpConsole.Size = new System.Drawing.Size(198, 377);
            this.grpConsole.TabIndex = 27;
            this.grpConsole.TabStop = false;
            this.grpConsole.Text = "操作台";
            // 
            // cmbGetnegatPress
            // 
            this.cmbGetnegatPress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbGetnegatPress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGetnegatPress.FormattingEnabled = true;
            this.cmbGetnegatPress.ItemHeight = 12;
            this.cmbGetnegatPress.Items.AddRange(new object[] {
            "测堵",
            "测漏",
            "测低真空"});
            this.cmbGetnegatPress.Location = new System.Drawing.Point(67, 192);
            this.cmbGetnegatPress.Name = "cmbGetnegatPress";
            this.cmbGetnegatPress.Size = new System.Drawing.Size(80, 20);
            this.cmbGetnegatPress.TabIndex = 25;
            // 
            // btnCloseTest
            // 
            this.btnCloseTest.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCloseTest.Location = new System.Drawing.Point(114, 247);
            this.btnCloseTest.Name = "btnCloseTest";
            this.btnCloseTest.Size = new System.Drawing.Size(75, 23);
            this.btnCloseTest.TabIndex = 27;
            this.btnCloseTest.Text = "取消测试";
            this.btnCloseTest.Click += new System.EventHandler(this.btnCloseTest_Click);
            // 
            // lblState
            // 
            this.lblState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblState.Location = new System.Drawing.Point(12, 602);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(241, 20);
            this.lblState.TabIndex = 28;
            this.lblState.Text = "状态栏";
            // 
            // lblIP
            // 
            this.lblIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIP.Location = new System.Drawing.Point(417, 607);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(80, 17);
            this.lblIP.TabIndex = 29;
            this.lblIP.Text = "负压工装IP：";
            // 
            // txtIP
            // 
            this.txtIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIP.Location = new System.Drawing.Point(499, 603);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(142, 21);
            this.txtIP.TabIndex = 30;
            this.txtIP.Text = "127.0.0.1";
            this.txtIP.Leave += new System.EventHandler(this.txtIP_Leave);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Finish");
            this.imageList1.Images.SetKeyName(1, "Protect");
            // 
            // NegaPressCali
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(743, 625);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.grpConsole);
            this.Controls.Add(this.dataGridViewNegativePressCali);
            this.Controls.Add(this.grpOutput);
            this.Controls.Add(this.btnOnline);
            this.MinimizeBox = false;
            this.Name = "NegaPressCali";
            this.Text = "负压校准";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NegativePressCali_FormClosing);
            this.Load += new System.EventHandler(this.NegaPressCali_Load);
            this.grpOutput.ResumeLayout(false);
            this.grpOutput.PerformLayout();
            this.contextMenutxtOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNegativePressCali)).EndInit();
            this.contextMenuGrid.ResumeLayout(false);
            this.grpConsole.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpOutput;
        private System.Windows.Forms.TextBox txtOutput;
        private CommonCtrl.DataGridViewNF dataGridViewNegativePressCali;
        private System.Windows.Forms.Button btnOpenPressbed;
        private System.Windows.Forms.Button btnClosePressbed;
        private System.Windows.Forms.Button btnWorkNOSupply;
        private System.Windows.Forms.Button btnWorkYesSupply;
        private System.Windows.Forms.Button btnCloseHighVacuum;
        private System.Windows.Forms.Button btnOpenHighVacuum;
        /// <summary>
        /// Starts as 联机. btnOnline_Click and UpdataEnabled read this text as the connection state.
        /// </summary>
        private System.Windows.Forms.Button btnOnline;
        private System.Windows.Forms.Button btnValveReset;
        private System.Windows.Forms.Button btnClosePositivePressure;
        private System.Windows.Forms.Button btnOpenPositivePressure;
        private System.Windows.Forms.Button btnCloseLowVacuum;
        private System.Windows.Forms.Button btnOpenLowVacuum;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnGetnegatPress;
        private System.Windows.Forms.GroupBox grpConsole;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult;
        private System.Windows.Forms.DataGridViewImageColumn colAdopt;
        private System.Windows.Forms.Button btnCloseTest;
        /// <summary>
        /// Image 0 marks a passed step in the grid, and image 1 marks every other recorded status.
        /// </summary>
        internal System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenutxtOutput;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEmpty;
        private System.Windows.Forms.ToolStripMenuItem MenuItemHistory;
        private System.Windows.Forms.ContextMenuStrip contextMenuGrid;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenFile;
        private System.Windows.Forms.ToolStripMenuItem MenuItemHistoryData;
        /// <summary>
        /// Its item texts 测堵, 测漏 and 测低真空 must stay equal to the strings btnGetnegatPress_Click
        /// matches.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbGetnegatPress;
        #endregion
    }
}
