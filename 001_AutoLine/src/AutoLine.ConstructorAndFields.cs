/*
 * Builds and sets up one automated production line controller. The constructor first stores the
 * config file name and system settings, then loads the line settings from that file and uses them
 * to open the DPL factory. Next it sets the shared MySQL credentials, resets fixture state and
 * starts the logs, then runs the start-up steps for the current start mode, calibration, language
 * refresh and the upgrade logic. All INI helpers read or write one file under BTS.ConfigDir()
 * named after _configFileName. Tips go to the Tip event when it has subscribers, otherwise to the
 * log file. The many fields hold per-fixture state and locks shared with the other parts of this
 * partial class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Dynamic;
using Network;
using Common;
using WCFManager;
using ZwjList;
using NwCaliUI;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Collections.Concurrent;
using NPOI.XSSF.UserModel;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.Util;
using BatMes.Service.Model;
using Upgrade;
using Interface.LeakRate;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 中走架MQTT底层
        /// </summary>
        /// <param name="strConfigFileName"></param>
        /// <param name="sysConfig"></param>
        public AutoLine(string strConfigFileName, Common.SysConfigParam sysConfig)
        {
            // This must be set first, because LoadConfig below and every INI helper build their
            // path from _configFileName.
            _configFileName = strConfigFileName;
            // 加载系统设置
            _sysConfig = sysConfig;
            // 加载产线设置

            _config = AutoLineSysConfig.LoadConfig(_configFileName);

            // DevType.TextToType turns the text device type from the settings into the enum kept
            // in _devType, which replaces the ACS default set on that field.
            _devType = DevType.TextToType(Config.DevType);

            // 是否设为 “以夹具为单位发送接收数据”
            _config.IsWholeFixture = SystemSet.IsAutoLineChlConfigWholeFixture(_sysConfig.sysSet.StartModee);

            // DPL连接
            _iFactory = new IFactory(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort);
            // The start mode is given to the factory after it is built, so the factory carries the
            // same mode as the system settings.
            _iFactory.StartModee = _sysConfig.sysSet.StartModee;

            // 服务器 数据库 对接
            Common.MySqlHelper.DbName = "bts63"; //必须63，config中有范围写入
            Common.MySqlHelper.UserName = "BtsClient";
            Common.MySqlHelper.Pwd = "<db-password>";

            // 夹具
            ResetFixture();

            // MES 服务对接
            LogMES.SetMesLogPath(_config.MesLogPath);
            // The MES log path is set before InitLog, so the MES log starts in the configured
            // folder.
            LogMES.InitLog(_config.MesResource);
            // Each singleton logger gets its own relative folder and file prefix, so DPL, local
            // MES and fire-alarm messages are kept apart.
            LogDPL.GetInstance().InitLog("DPL\\DPL");
            LogMESLocal.GetInstance().InitLog("MESLocal\\MESLocal");
            Log1230Msg.GetInstance().InitLog("FireAlarm\\FireAlarm");

            // Only ALDETOR start modes run this block: the duplicate-program check comes first,
            // then the two UDP monitoring threads for negative pressure and suction nozzles.
            if (SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
            {
                // 日志
                LogNegaPress.GetInstance().InitLog("NegaPress\\NegaPress");

                // 启动判断是否有重复程序
                StartMutexPipe();

                // 启动负压监控线程
                StartNegaPressMonitorUdpThread();

                // 启动平台吸嘴检测负压,for卷绕装配和液注
                StartSuctionNozzleMonitorUdpThread();
            }

            // The three branches exclude each other. A WX mode is tested first, and each of the
            // other two modes loads its own saved start-test information.
            if (SystemSet.IsWX(_sysConfig.sysSet.StartModee))
            {
                _batMesHelperIns = new BatMesHelper();
                // PutTrayFinishedEvent is reached through the type name, so it is static, and
                // every AutoLine built in WX mode adds its own handler.
                BatMesHelper.PutTrayFinishedEvent += PutTrayFinishedInfo;
                fnLoadFileStartInfo();
            }
            else if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.吉马打码产线)
            {
                JMYW_fnLoadStartTestInfo();
            }
            else if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.滑梯牛眼)
            {
                HLNY_fnLoadStartTestInfo();
            }

            // 初始化校准
            InitCali();

            //界面刷新语音
            RefreshLanguage();

            //初始化升级类
            apUpgradeLogic = new Upgrade.AppointmentUpgradeLogic();
            //升级日志发送
            apUpgradeLogic.actSendTipEver += SendTip;
        }
        /// <summary>
        /// Keeps the calibration window and subscribes to its actAutoLineEnd event, so this
        /// controller reacts when the window signals that the auto line ended.
        /// </summary>
        public void autoLineCaliInit(NwCaliUI.NwCaliUI nwCaliUIWnd)
        {
            _nwCaliUIWnd = nwCaliUIWnd;
            _nwCaliUIWnd.actAutoLineEnd += _nwCaliUIWnd_actAutoLineEnd;
        }
        /// <summary>
        /// Copies the current DPL connection fields from _config into the existing factory instead
        /// of building a new one.
        /// </summary>
        private void ResetIFactory()
        {
            _iFactory.IP = _config.DplIP;
            _iFactory.DB = _config.DplDbName;
            _iFactory.UserName = _config.DplUserName;
            _iFactory.Pwd = _config.DplPwd;
            _iFactory.Port = _config.DplPort;
        }

        /// <summary>
        /// 设置夹具的生产模式，并保存到配置文件
        /// </summary>
        public void SetFixProductMode(int nFixID, FixtureStatus.Mode mode)
        {
            // Fixture IDs are 1-based. With 4 fixtures, IDs 1 to 4 map to indexes 0 to 3, while 0,
            // negative IDs or 5 return without any change or message.
            if (nFixID <= 0 || nFixID > _listFistureStatus.Count)
                return;

            FixtureStatus fixStatus = _listFistureStatus[nFixID - 1];
            fixStatus.Modee = mode;
            // Only ALDETOR modes update the negative-pressure calibration window, so its mode
            // stays the same as the fixture's mode.
            if (SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
            {
                fixStatus.NegaPressCaliWnd.Modee = mode;
            }
            fixStatus.RefreshBeginTime();

            // The key is "Mode" plus the ID and the value is the enum's integer. For example,
            // fixture 3 gives the key "Mode3". The write runs on a background thread.
            WriteIni(string.Format("Mode{0}", nFixID), ((int)mode).ToString());
        }

        public void WriteIni(string strKey, string strValue)
        {
            // This two-argument overload always writes to section "BTS" and returns before the
            // write is done. Two quick calls each start their own thread, so the order of their
            // writes is not fixed.
            Thread thread = new Thread(RunThreadWriteIni);
            thread.IsBackground = true;
            thread.Start(new Tuple<string, string>(strKey, strValue));
        }

        private void RunThreadWriteIni(object obj)
        {
            try
            {
                Tuple<string, string> keyValue = (Tuple<string, string>)obj;
                // The path is the config directory, a backslash, the file name and ".ini". With
                // the default name it would be MiniCell.ini in that directory.
                IniFile.Write(BTS.ConfigDir() + "\\" + _configFileName + ".ini", "BTS", keyValue.Item1, keyValue.Item2);
            }
            catch (Exception ex)
            {
                // The exception is logged here because it happens on a background thread, and the
                // caller of WriteIni has already returned and cannot catch it.
                LogFile.LogErr(string.Format("RunThreadWriteIni {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Reads from the "BTS" section, the same section the asynchronous WriteIni writes to.
        /// strDefault is returned by IniFile.Read when the key is missing.
        /// </summary>
        public string ReadIniStr(string strKey, string strDefault)
        {
            return IniFile.Read(BTS.ConfigDir() + "\\" + _configFileName + ".ini", "BTS", strKey, strDefault, 1024);
        }

        public int ReadIniInt(string strKey, string strDefault)
        {
            return IniFile.ReadInt(BTS.ConfigDir() + "\\" + _configFileName + ".ini", "BTS", strKey, strDefault);
        }

        /// <summary>
        /// Unlike the two-argument overload, this one takes an explicit section and writes
        /// synchronously on the caller's thread.
        /// </summary>
        public void WriteIni(string strNode, string strKey, string strValue)
        {
            IniFile.Write(BTS.ConfigDir() + "\\" + _configFileName + ".ini", strNode, strKey, strValue);
        }

        private string ReadIniStr(string strNode, string strKey, string strDefault)
        {
            return IniFile.Read(BTS.ConfigDir() + "\\" + _configFileName + ".ini", strNode, strKey, strDefault, 1024);
        }

        public int ReadIniInt(string strNode, string strKey, string strDefault)
        {
            return IniFile.ReadInt(BTS.ConfigDir() + "\\" + _configFileName + ".ini", strNode, strKey, strDefault);
        }

        /// <summary>
        /// An adapter that lets EventTip-raising sources be wired straight to SendTip, copying
        /// fixture ID, level and message.
        /// </summary>
        private void SendOutPutTips(object sender, EventTip e)
        {
            SendTip(e.FixID, e.TipLeaver, e.Msg);
        }

        /// <summary>
        /// When Tip has subscribers, the tip is raised and the method returns, so nothing is
        /// written to the log file. The log file is used only when no subscriber exists, and then
        /// blank or whitespace messages are dropped.
        /// </summary>
        public void SendTip(int nFixID, Common.Log.Leaver lev, string strMsg)
        {
            if (Tip != null)
            {
                EventTip tip = new EventTip();
                tip.FixID = nFixID;
                tip.TipLeaver = lev;
                tip.Msg = strMsg;
                Tip.Invoke(this, tip);
                return;
            }

            if (!string.IsNullOrWhiteSpace(strMsg))
            {
                LogFile.GetInstance().WriteLine(lev, strMsg);
            }
        }

        #region 存储夹具状态(内阻、保压)的信息

        //滑梯代码开头

        string HLNYCell = string.Empty;

        /// <summary>
        /// Path of the saved start information for the HLNY branch, kept next to the INI file in
        /// the config directory.
        /// </summary>
        string m_HLNYPathFile = Path.Combine(Common.BTS.ConfigDir(), "HLNY_OCV_StartTestInfo.config");

        /// <summary>
        /// Start-status and finish-result records for the HLNY line, each keyed by an int.
        /// </summary>
        public Dictionary<int, chlStartStatus> m_HLNYDicStartTestInfo = new Dictionary<int, chlStartStatus>();
        public Dictionary<int, chlHLNYTestResult> m_HLNYDicFinishTestInfo = new Dictionary<int, chlHLNYTestResult>();


        //485代码

        string m_HNSSPathFile = Path.Combine(Common.BTS.ConfigDir(), "HNSS_OCV_StartTestInfo.config");
        /// <summary>
        /// For the HNSS line, the start information is a plain string per int key, unlike the other
        /// lines' chlStartStatus records.
        /// </summary>
        public Dictionary<int, string> m_HNSSDicStartTestInfo = new Dictionary<int, string>();
        public Dictionary<int, chlHNSSTestResult> m_HNSSDicFinishTestInfo = new Dictionary<int, chlHNSSTestResult>();



        #region 存储一夹具和二夹具的1-12条码
        //一夹具条码
        string JNtray = string.Empty;

        string ipsmq = string.Empty;

        int JNCodenum = 24;

        #endregion
       
        // 记录夹具的启动时间
        string m_strPathFile = Path.Combine(Common.BTS.ConfigDir(), "JMYW_StartTestInfo.config");
        /// <summary>
        /// Start-status and result records for the JMYW start-info file named above, keyed by int.
        /// </summary>
        public Dictionary<int, chlStartStatus> m_dicStartTestInfo = new Dictionary<int, AutoLine.chlStartStatus>();
        public Dictionary<int, chlTestResult> m_dicFinishTestInfo = new Dictionary<int, AutoLine.chlTestResult>();

        // 记录夹具防爆状态
        private Dictionary<int, FixtureStatus.PreventType> _PreventTypeGather = new Dictionary<int, FixtureStatus.PreventType>();
        #endregion

        // 写数据库的SQL
        List<string> listStepVolSql = new List<string>();

        // 保存volSql的锁
        private object lockSaveStepVolSql = new object();

        //线程取数据拼接保存
        private List<CellNameTable> _listSaveAllCellNameTable = new List<CellNameTable>();
        private List<ScheduleTable> _listSaveAllScheduleTable = new List<ScheduleTable>();

        /// <summary>
        /// Client identification string with a fixed build label, formatted once when the instance
        /// is created.
        /// </summary>
        string _clientVersion = string.Format("BTS Client Autoline {0}(R3)", "2021.07.02");

        /// <summary>
        /// This default instance is replaced in the constructor by the one LoadConfig returns.
        /// </summary>
        AutoLineSysConfig _config = new AutoLineSysConfig();

        /// <summary>
        /// Indexed by fixture ID minus one, as SetFixProductMode shows, so position 0 holds fixture
        /// 1.
        /// </summary>
        List<FixtureStatus> _listFistureStatus = new List<FixtureStatus>();
        List<CoolFixData> _list10PPMCoolData = new List<CoolFixData>();
        List<PlcMiniCellFixCoolData> _listPlcMiniCellCoolData = new List<PlcMiniCellFixCoolData>();

        public Dictionary<int, DateTime> _dicDevOnlineTime = new Dictionary<int, DateTime>();

        HashSet<int> _hashCountFixError = new HashSet<int>();//统计通道异常 的通道

        Common.DevType.type _devType = Common.DevType.type.ACS;             // 设备类型，爬坡类型的排除当前功能的判断


        string m_strNgTableName = "chlExceptionCountNgTime";

        /// <summary>
        /// Default name, replaced by the constructor argument before anything reads or writes the
        /// INI file.
        /// </summary>
        string _configFileName = "MiniCell";

        FixtureStatus SaveOutFix = new FixtureStatus();

        public string TestOverKb = string.Empty;
        List<Configuration> KBConfig = new List<Configuration>();
        UploadDatatwo[] KBtestresultarry = new UploadDatatwo[240];

        #region 负压检测启动夹具或者包装取消夹具时，需要同步通讯吸抓工站检查吸嘴检测负压过程中的线程

        private Dictionary<int, N2Define.FloorState> _dicFloorStatus = new Dictionary<int, N2Define.FloorState>();
        private Dictionary<int, N2Define.GetPutReq> _dicGetPutReq = new Dictionary<int, N2Define.GetPutReq>();
        private Dictionary<int, N2Define.GetPutAnswer> _dicGetPutStatus = new Dictionary<int, N2Define.GetPutAnswer>();

        #endregion

        #region MES发生异常状况保存

        private Dictionary<int, FixtureStatus.MesAbnormalType> _mesAbnormalStorage = new Dictionary<int, FixtureStatus.MesAbnormalType>();

        #endregion

        #region 负压夹具是否存在开门指令(存在时，断网续传取消)

        private Dictionary<int, int> _dicN2DoorInstruction = new Dictionary<int, int>();
        private bool _isHasDoorInstruction = true;

        #endregion

        #region 负压夹具是否存在烟感

        private Dictionary<int, int> _dicN2Smoke = new Dictionary<int, int>();
        private bool _isHasSmoke = true;

        #endregion

        #region 负压检测通讯处理

        private Dictionary<string, int> NegativeIPToFix = new Dictionary<string, int>();    // IP与夹具的对应关系
        private Dictionary<string, int> ZWJIPToFix = new Dictionary<string, int>();    // IP与夹具的对应关系

        /// <summary>
        /// Lock object used to keep alarm-release handling to one thread at a time.
        /// </summary>
        private object obj = new object();     // 报警解除之间的互斥信号

        #endregion
        #region 卷绕装配报警线程（无线程安全问题）
        /// <summary>
        /// 记录报警序列队列
        /// </summary>
        private List<PressureBedAlarmParam> ListParam = new List<PressureBedAlarmParam>();
        #endregion

        #region 通讯之间 大量公用变量 的线程安全问题

        Dictionary<string, int> ZWJIPToFixSuctionNozzle = new Dictionary<string, int>();    // IP与夹具的对应关系

        #endregion

        //线程钢印_defFix
        Dictionary<string, string> _dictMqttFileDataConfigText = new Dictionary<string, string>();

        /// <summary>
        /// Starts unsignaled, so a waiter blocks until some other code calls Set. After that, each
        /// Set releases one waiter.
        /// </summary>
        private AutoResetEvent GetReslutResp = new AutoResetEvent(false);
        Bramedor.BTS.Service.TELLETIA.MesResult FixResultData = new Bramedor.BTS.Service.TELLETIA.MesResult();

        /// <summary>
        /// 记录PLC 上发送过来的启动参数
        /// </summary>
        private Dictionary<int, Common.Device.PlcTSC42Status> _dicPlcStatus432 = new Dictionary<int, Common.Device.PlcTSC42Status>();

        /// <summary>
        /// Tray information for WX mode, keyed by int.
        /// </summary>
        Dictionary<int, WXTrayInfo> _dicTrayInfo = new Dictionary<int, WXTrayInfo>();

        #region WX
        Dictionary<string, btsTestSetting> _wxStatusInfo = new Dictionary<string, btsTestSetting>();
         
        /// <summary>
        /// Path of the saved WX start information, stored in the config directory.
        /// </summary>
        string _strPathFile = Path.Combine(Common.BTS.ConfigDir(), "WxStartInfoData.config");

        Dictionary<int, bool> _bTestDataRecode = new Dictionary<int, bool>();
        Dictionary<int, Step> SaveStepData = new Dictionary<int, Step>();
        #endregion

        #region 核电
        long AlarmSleepTime = -1;
        DateTime RecodeAlarmTime = DateTime.Now;

        /// <summary>
        /// 存储电池的信息
        /// </summary>
        private DCIR_1CH_Data _DCResult = new DCIR_1CH_Data();

        /// <summary>
        /// 存储所有电池的信息
        /// </summary>
        private List<DCIR_1CH_Data> _ListDCResult = new List<DCIR_1CH_Data>();

        #endregion

        #region WX线程锁

        /// <summary>
        /// Serialises WX interface calls that share state between threads.
        /// </summary>
        private readonly object WxInterfaceLock = new object();

        #endregion

        #region 小恶魔装配报警线程锁
        /// <summary>
        /// Lock for the assembly alarm handling.
        /// </summary>
        private readonly object lockAlarm = new object();
        #endregion

        #region 小硬币DCR导出

        /// <summary>
        /// 记录小硬币夹具ID
        /// </summary>
        private List<ExportExcelData> XjExportDataone = new List<ExportExcelData>();

        /// <summary>
        /// 记录小硬币夹具ID
        /// </summary>
        private List<ExportExcelData> XjExportDatatwo = new List<ExportExcelData>();

        /// <summary>
        /// 记录小硬币所有信息
        /// </summary>
        private List<DFDdcrExportByTime> _ListDCRData = new List<DFDdcrExportByTime>();

        #endregion

        /// <summary>
        /// 碱性电池装配需要记录一据气缸压力测试表信息
        /// </summary>
        int[] DicStart = new int[112];

        /// <summary>
        /// 记录小机，注液工站对应的总数量
        /// </summary>
        private List<MELVOFEN112CellData> fixData = new List<MELVOFEN112CellData>();

        private List<AllCodeInfo> codeInfo = new List<AllCodeInfo>();
        private List<ResultInfo> resultInfo = new List<ResultInfo>();

        #region 消防

        /// <summary>
        /// Public lists of fire-alarm cylinder pressures and valve status byte blocks, open to
        /// direct reads and writes by other code.
        /// </summary>
        public List<int> ListFireAlarmCylinderPressure = new List<int>();
        public List<byte[]> ListFireValveStatus = new List<byte[]>();

        #endregion

        /// <summary>
        /// The normal and retest arrays match by position. The retest names add a "2" suffix,
        /// except for the last two entries, which are the same in both arrays.
        /// </summary>
        string[] DcrValueTypeNormal = new string[] { "DCRTIME", "DCRCHANNEL", "DCRTEMP", "DCRVALUE", "DCRVALUECOM", "DCRFIXTUREID", "DCRCAPACITY" };
        string[] DcrValueTypeRetest = new string[] { "DCRTIME2", "DCRCHANNEL2", "DCRTEMP2", "DCRVALUE2", "DCRVALUECOM2", "DCRFIXTUREID", "DCRCAPACITY" };

        /// <summary>
        /// The instance created here is replaced in the constructor, and only the replacement gets
        /// SendTip subscribed to actSendTipEver.
        /// </summary>
        public Upgrade.AppointmentUpgradeLogic apUpgradeLogic { get;  set; } = new Upgrade.AppointmentUpgradeLogic();

        /// <summary>
        /// Separate TCP clients for the PLC link and the WCS link, so each connection keeps its own
        /// state.
        /// </summary>
        private ElnoVio.TCPClient tcpClient_for_PLC = new ElnoVio.TCPClient();
        private ElnoVio.TCPClient tcpClient_for_WCS = new ElnoVio.TCPClient();

        // 系统配置设置属性


        #region PLC

        /// <summary>
        /// 每次加载到完整数据时将数据导出
        /// </summary>
        public String m_recvData_PLC = String.Empty;

        String strTime = "";

        /// <summary>
        /// 记录 夹具在线状态
        /// </summary>
        private Dictionary<int, Common.Device.PlcStatus> _dicPlcStatus112 = new Dictionary<int, Common.Device.PlcStatus>();

        #endregion

        #region 8人v
        List<int> _listM2AUCoolStatus = new List<int>();
        #endregion
        /// <summary>
        /// Forms opened for upgrade work are kept here.
        /// </summary>
        List<Form> _listUpgrade = new List<Form>();

        //记录不同产品二维码对应的类型
        Dictionary<int, string> _dicNcCodeStepType = new Dictionary<int, string>();

        //记录8通道截图的时间
        private DateTime _dtPriralor8Ch = System.DateTime.MinValue;

        //小圆柱顶侧视截图放置好的位置
        private Dictionary<int, List<int>> DicBarLocation = new Dictionary<int, List<int>>
        {
            {1,new List<int>{1,2,3,4,16,15,14,13}},
            {2,new List<int>{5,6,7,8,20,19,18,17}},
            {3,new List<int>{9,10,11,12,24,23,22,21}},
        };

        // 记录chl的锁 状态
        private Dictionary<int, List<byte>> _dictChlLockInfo = new Dictionary<int, List<byte>>();

        /// <summary>
        /// Reusable NPOI cell and row objects used when building XLSX output.
        /// </summary>
        XSSFCell _cell = new XSSFCell();
        CT_Row _ctRow = new CT_Row();
        CT_Cell _ctCell = new CT_Cell();

        Common.Step step = new Step();
        List<SqlStep> listStep = new List<SqlStep>();

        Common.TestNoteChlInfo info = new TestNoteChlInfo();
        List<FixtureConfig> listFixtureConfig = new List<FixtureConfig>();

        /// <summary>
        /// Each SQL list has its own lock, so output SQL and capacity SQL can be added to at the
        /// same time without sharing one lock.
        /// </summary>
        private List<string> _listOutPutSql = new List<string>();
        private List<string> _listOutPutCapSql = new List<string>();
        private object _lockOutPutSql = new object();
        private object _lockOutPutCapSql = new object();

        /// <summary>
        /// 正在导出的夹具
        /// </summary>
        private List<int> _lstCurrExportFixID = new List<int>();
        /// <summary>
        /// Guards _lstCurrExportFixID, so checking and marking a fixture as exporting happen under
        /// one lock.
        /// </summary>
        private object _lockCurrExportFixID = new object();
        /// <summary>
        /// Fixed slots for up to 20 report threads, with a separate array of 20 for pre-export
        /// threads.
        /// </summary>
        private Thread[] _threadReports = new Thread[20];
        private Thread[] _threadPreExports = new Thread[20];

        /// <summary>
        /// MinValue makes the first elapsed-time check since the last compression count as long
        /// overdue.
        /// </summary>
        private DateTime _dateTimeLastCompress = DateTime.MinValue;

        /// <summary>
        /// A third fixed set of 20 thread slots, kept apart from the report and pre-export arrays.
        /// </summary>
        private Thread[] _AnalyticThrowThreads = new Thread[20];

    }
}
