/*
 * Reads and updates tray, location and device-status data on an FTS web service for the line's
 * fixtures, and turns status and lock enums into display text. Each request first checks the FTS
 * server settings and resolves a service name. It then builds a URL from the configured server IP,
 * app name, version and that service name, and sends either a key=value query (GET) or a JSON body
 * (POST) through HttpCtrl. In debug mode the network call is replaced by a reply built locally and
 * serialized to JSON, so the same parsing code runs without a server. Each fixture has a left and
 * a right location, and the fixture-level methods call the single-location methods once per side.
 * A reply counts as a success only when its statusCode is zero, and outcomes are reported through
 * LogDplHit, LogDpl and SendTip.
 */
namespace AutoLine
{
    using Common;
    using Common.Log;
    using Network;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Security.Principal;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;
    using ZwjList;
    using Resource = Common.Resource;

    public partial class AutoLine
    {
        public const int FTSRetSuccess = 0;
        public const int FTSOutputTraySuccess = 200;
        public const int maxParamCount = 0x3f;
        /// <summary>
        /// Default parameter values stored as hex long literals; nothing in these methods reads
        /// them.
        /// </summary>
        public const long DefaultCAPAC3Param = 0x7ffffL;
        public const long DefaultCAPAC4Param = 0xffL;
        public const long DefaultCAPAC5Param = 0x1ffffL;
        public const long DefaultFORMParam = 0xffbfL;
        public const long DefaultSOCParam = 0x7fL;
        public const long DefaultN2Param = 0x3ffL;
        public const long DefaultFORMParam_3PT = 0x3fffL;
        public const long DefaultAGParam_3PT = 0x3ffL;
        public const long DefaultAGParam_3PT_C4 = 0x3ffL;
        public const long DefaultAGParam_3PT_C5 = 0x7ffL;
        public const long DefaultCAPAC4DGParam_3PT = 0x7fL;
        public const long DefaultQH_FORMParam = 0xffffL;
        public const long DefaultQH_AGParam = 0xfffL;
        public const long DefaultQH_DGParam = 0x7ffL;
        public const long DefaultShorting_ICParam = 0x7fffL;
        public const long DefaultShorting_AGParam = 0x1c9e00L;
        public const long DefaultShorting_BGParam = 0xfffffL;
        public const long DefaultShorting_CGParam = 0xfffffL;
        public const long DefaultShorting_DGParam = 0x1d7001L;
        public const long DefaultL52_ICParam = 0x1ffbcL;
        public const long DefaultL52_AGParam = 0x1c9e01L;
        public const long DefaultL52_BGParam = 0x1fffffL;
        public const long DefaultL52_CGParam = 0x1fffffL;
        public const long DefaultL52_DGParam = 0x72e201L;
        public const long DefaultC2_AGParam = 0x1c9e01L;
        public const long DefaultC2_BGParam = 0x1fffffL;
        public const long DefaultC2_CGParam = 0x1fffffL;
        public const long DefaultC2_DGParam = 0x72e201L;
        private Thread _threadDevOfflineAlarm;
        private bool _bIsStart;
        private bool _bDebugLog;
        private CsvStreamWriter _csvPriralor8Ch;
        private const string CellNameTableFileName = "CellNameTable.DBF";
        private const int nValreriaSheetSumFile_StepCount = 8;
        private uint _DateTimeStyle;
        private uint _DoubleStyle1;
        private uint _DoubleStyle2;
        private uint _headStyle;
        private uint _headStyleno;
        private uint _default;
        private uint _rightside;
        private ExportInformationndc NDCDATA;
        private ExportInformation Information;
        private Thread KeyenceNetPlcThread;
        private SockeTcpKeyencePlcHelper _SocketTcpPlc;
        private List<Common.SqlServer.JNUploadData> jnUploadData;
        public int testcout;
        private StreamWriter _swPriralor8Ch;
        private List<DateTime> _setupTime;
        private const string ScheduleTableFileName = "ScheduleTable.DBF";
        private int ScanCodeStatus;
        /// <summary>
        /// Result codes are strings ("0", "1", "2"), so any comparison against them has to be a
        /// string comparison, not an integer one.
        /// </summary>
        public const string IsOK = "0";
        public const string IsNotData = "1";
        public const string IsNG = "2";
        private const int SaveFixtureTableReserveCount = 50;
        private Dictionary<int, Thread> _dicChlAlarmThread;
        private Thread threadLogin;
        private Thread _threadSaveStepVol;
        private string _queryFormationName;
        private KbClient KbObject;
        private string strIPkb;
        private DevType.type clientTypekb;
        private int Commandkb;
        private double SupCapLlimit;
        private double SupCapHlimit;
        private System.ServiceModel.ServiceHost host;
        private Thread _threadPipeListenPipe;
        public PowerCalibration.CalibrationPipe caliPipe;
        private Udp NegaPressCaliUdp;
        private Thread _threadPostParam;
        private Udp SuctionNozzleUdp;
        private const string MqttSuccessText = "0";
        private const string MqttSuccessFieldText = "code";
        private const string FileDataFieldsContent = "FileDataFieldsContent";
        private Thread _threadGetDPLLocation;
        private const int SendSingleStartCmdTimeOut = 20;
        private WCFManager.IWCSInterface scanner;
        private NwCali.NwCali _nwcali;
        private WCFManager.BatMesHelper _batMesHelperIns;
        public List<Informationone> ALLChndcdata;
        private const string strPreReverseVolNG = "PreReverseVolNG";
        private const string strPreResultVolNG = "PreResultVolNG";
        private const string strProcessNG = "ProcessNG";
        public Thread _threadExport;
        public bool bExportByTime;
        private Dictionary<int, DFDdcrExport> AllDFDdcrExport;
        private List<Singlechlinfor> Allchlinfor;
        private Dictionary<int, List<SingleChlStepData>> AllChlStepData;
        private int iStepDataChlNum;
        private List<Chlinfor> List112chlinfor;
        public List<Channel> listChl;
        private int nCountTimes;
        public FireAlarmBase _FactoryFireAlarmTcp;
        public Delegate_autoLine_PopupTip MainThread;
        public SelectFileWnd SelectFileWnddelegate;
        public Action<object> ShowTestData;
        private Client _client;
        private bool _isBtsConnected;
        private bool _isDplConnected;
        private bool _isSqlSverConnected;
        private IFactory _iFactory;
        private NwCaliUI.NwCaliUI _nwCaliUIWnd;
        public Action ShowCaliUIWnd;
        private Thread _threadSaveOutPut;
        private const int BIS_NO_TRANST = 0xfe;
        private Thread _threadCompress;
        private bool g_bMinicellFloorResultNG;
        private Thread _threadQuery;
        private int _currResultFixID;
        private int _currAnalyticThrowFixID;
        private int _currCaliAnalyticThrowFixID;
        private Thread _threadResult;
        private Thread _threadAnalyticThrow;
        private Thread _threadSendStartStep;
        private Thread _threadCaliAnalyticThrow;
        private int _currOutPutTrayFixID;
        private Thread _threadSendOutPutTray;
        private Thread _threadCheckRuning;
        private int _threadRunIndex;
        private Thread _thread;
        private Thread _threadTempPress;
        private Thread _threadLY3PTHeartBeat;
        private Thread _threadLY3PTHeartBeatLocStatus;
        private Thread _threadLY3PTProFreeLocNoErr;
        private Thread _threadPIEFChannlStatus;
        private Dictionary<string, Thread> _dicUnitAlarmThread;
        private Thread _thReadDBF;
        private TcpNega _tcp1230;
        private MqttIFactory mqttIFactory;
        private ComATLPIEF m_BisIPIEF;
        public bool IsStartUpLine;
        private bool bSetCaliEvent;
        private OmronFinsTCP.Net.EtherNetPLC _plcClient;
        private Thread _threadPLC;
        private Thread _threadLocInfoQuery;
        private Thread _threadNoticePutTray;
        private Thread _threadNoticePutTrayFinish;
        private Thread _threadTriggerScanCode;
        private Thread _threadHeartBeatThread;
        private DeviceStatus MsgDeviceStatus;
        private bool IsLastData;

        /// <summary>
        /// Win32 call that sets the system clock from a SYSTEMTIME in UTC; it returns false when
        /// the process lacks the privilege to change system time.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern bool SetSystemTime(ref SystemTime.SYSTEMTIME sysTime);
        /// <summary>
        /// Win32 call that fills the SYSTEMTIME with the current UTC time; it is the counterpart of
        /// SetSystemTime.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern void GetSystemTime(ref SystemTime.SYSTEMTIME sysTime);
        /// <summary>
        /// Win32 shell launcher; a returned handle value of 32 or less means the launch failed.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, ShowCommands nShowCmd);

        /// <summary>
        /// Fetches tray info for both sides of a fixture, left location first, so TrayInfo ends up
        /// holding the left reply followed by the right reply's containers. The right side is still
        /// queried after the left fails. The method returns true only if both calls succeed, and
        /// returns false at once if the fixture has no location entry.
        /// </summary>
        public bool FTSGetTraysByLocation(FixtureStatus fix, ref FTSLocatRet TrayInfo)
        {
            FTSLocationList list;
            if (!this.CheckFTSLocatParam(fix.FixtureID, out list))
            {
                return false;
            }
            bool flag = true;
            if (!this.FTSGetTraysByLocation(fix, list.locLeft, ref TrayInfo))
            {
                flag = false;
            }
            if (!this.FTSGetTraysByLocation(fix, list.locRight, ref TrayInfo))
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Queries the trays at one location and merges the reply into TrayInfo. An empty TrayInfo
        /// is replaced by the parsed reply, and a non-empty one gets the reply's containers
        /// appended. Returns true only when the reply's statusCode is 0. Every early exit returns
        /// false before any merge happens.
        /// </summary>
        public bool FTSGetTraysByLocation(FixtureStatus fix, FTSLocationInfo locatInfo, ref FTSLocatRet TrayInfo)
        {
            // Fixed at 1; it is sent as the tier field and written to the log, and no caller can
            // change it.
            int tier = 1;
            if (!this.CheckFTSServerParam())
            {
                return false;
            }
            // Service type 3 goes to CheckFTSServiceName, and the name it returns becomes the last
            // path segment of the URL.
            int serviceType = 3;
            string fTSAppName = "";
            if (!this.CheckFTSServiceName(serviceType, out fTSAppName))
            {
                return false;
            }
            string url = string.Format("http://{0}/{1}/restful/v{2}/{3}/getTrayInfoByLocation", new object[] { this.Config.FTSServerIp, this.Config.FTSAppName, this.Config.FTSMainVersionName, fTSAppName });
            this.LogDplHit(fix.FixtureID, Leaver.IFactory, string.Format(Resource.ResourceN.PtInterfaceNLogDPT1, new object[] { this.Config.FTSSystemCode, this.Config.FTSHouseCode, locatInfo.row, locatInfo.column, locatInfo.layer, tier, url }));
            // Incremented before the request, so every attempt raises the count, whether it
            // succeeds, fails or throws. GetMesBarcodeAbnormalIsOK is set only on a zero
            // statusCode.
            fix.GetMesBarcodeAbnormalCount++;
            string buffer = "";
            string response = "";
            try
            {
                // Every pair ends with '&', the last one included, e.g.
                // systemCode=S&houseCode=H&row=1&column=2&layer=3&tier=1&.
                buffer = buffer + string.Format("systemCode={0}&", this.Config.FTSSystemCode);
                buffer = buffer + string.Format("houseCode={0}&", this.Config.FTSHouseCode);
                buffer = buffer + string.Format("row={0}&", locatInfo.row);
                buffer = buffer + string.Format("column={0}&", locatInfo.column);
                buffer = buffer + string.Format("layer={0}&", locatInfo.layer);
                buffer = buffer + string.Format("tier={0}&", tier);
                // A configured timeout of zero or less falls back to 0xc350.
                HttpCtrl ctrl = new HttpCtrl
                {
                    DestIPAddr = url,
                    TimeOut = (this.Config.FTSTimeOut > 0) ? this.Config.FTSTimeOut : 0xc350
                };
                bool flag = false;
                // Debug mode builds a fake reply instead of calling the server, and serializes it
                // so it goes through the same parsing step below.
                if (this._config.DebugMode)
                {
                    string key = string.Empty;
                    // Debug mode needs at least one entry in DictFtsPostParamList. Its first key
                    // becomes every fake cell's processCode, and an empty dictionary or a blank
                    // key aborts with a tip.
                    if (this.Config.DictFtsPostParamList.Count < 1)
                    {
                        this.SendTip(fix.FixtureID, Leaver.Error, Resource.Resource.haventSetProcessType);
                        return false;
                    }
                    key = this.Config.DictFtsPostParamList.Keys.First<string>();
                    if (string.IsNullOrWhiteSpace(key))
                    {
                        this.SendTip(fix.FixtureID, Leaver.Error, Resource.Resource.haventSetProcessType);
                        return false;
                    }
                    // 0 while TrayInfo is still empty (the left side in the fixture-level call), 1
                    // once a side has been merged. For fixture 7 this gives container code
                    // TRAYTEMP0007 on the first call and TRAYTEMP1007 on the second.
                    int trayIndex = (TrayInfo.containers == null) || (TrayInfo.containers.Count < 1) ? 0 : 1;
                    this.SendTip(fix.FixtureID, Leaver.bizLogic, Resource.Resource.FTSLocat0Send22);
                    FTSLocatRet ret = new FTSLocatRet();
                    ret.containers = new List<AssembleInfo>();
                    AssembleInfo item = new AssembleInfo();
                    item.containerType = "3PT-153Ah";
                    item.containerCode = "TRAYTEMP" + trayIndex.ToString() + "0" + string.Format("{0:00}", fix.FixtureID);
                    item.materials = new List<TrayCellInfo>();
                    // Half of the fixture's channels go on each tray: with 64 channels per
                    // fixture, cells 1 to 32 are created. Each skuCode is Vir, then the current
                    // yyMMddHHmmss, then trayIndex+1, then a three-digit cell number, so cell 32
                    // on the first tray ends in 1032.
                    for (int i = 0; i < (this.Config.TotalChlCountEachFix / 2); i++)
                    {
                        TrayCellInfo cellInfo = new TrayCellInfo();
                        cellInfo.channel = i + 1;
                        cellInfo.skuCode = string.Format("Vir{0}{1}{2:D3}", DateTime.Now.ToString("yyMMddHHmmss"), trayIndex + 1, i + 1);
                        item.materials.Add(cellInfo);
                        // Assigned on every pass, but the value never changes within the loop.
                        item.processCode = key;
                    }
                    ret.containers.Add(item);
                    ret.statusCode = 0;
                    response = JsonConvert.SerializeObject(ret);
                    flag = true;
                }
                else
                {
                    // Real path: the query string is sent by GetFromFTS, and a false return ends
                    // the method with false before any parsing.
                    flag = ctrl.GetFromFTS(buffer, ref response);
                }
                if (!flag)
                {
                    this.LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Resource.Resource.PtInterface0LogDPT1, new object[0]));
                    return false;
                }
            }
            catch (Exception exception)
            {
                // Any exception while building or sending is logged together with the partial
                // query and reply text, and the method returns false without touching TrayInfo.
                this.LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Resource.ResourceN.PtInterfaceNLogDPT2, new object[] { exception.Message, buffer, response }));
                return false;
            }
            try
            {
                // A reply that does not fit FTSLocatRet throws and is caught by the second
                // handler, which returns false.
                FTSLocatRet result = JsonConvert.DeserializeObject<FTSLocatRet>(response);
                // Merging happens before the status check. The first reply replaces TrayInfo
                // whole, so its statusCode and statusMessage stay in place, while later replies
                // add only their containers, even when their own statusCode is non-zero.
                if ((TrayInfo.containers == null) || (TrayInfo.containers.Count < 1))
                {
                    TrayInfo = result;
                }
                else
                {
                    TrayInfo.containers.AddRange(result.containers);
                }
                bool isSuccess = result.statusCode == 0;
                this.SendTip(fix.FixtureID, Leaver.IFactory, string.Format(Resource.Resource2.FTSLocat2Send1, (isSuccess ? Resource.Resource.success : Resource.Resource.failed), result.statusCode, result.statusMessage));
                if (isSuccess)
                {
                    // Only a success marks the fixture's barcode flag as OK; a failed reply leaves
                    // the flag as it was.
                    fix.GetMesBarcodeAbnormalIsOK = true;
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                this.LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Resource.Resource2.PtInterface2LogDPT1, exception.Message, response));
                return false;
            }
        }

        /// <summary>
        /// Asks for all trays in the rows used by the online fixtures in a single JSON POST. Each
        /// online fixture contributes the rows of its left and right locations, gathered in a
        /// HashSet so each row is sent once. Returns false as soon as any online fixture lacks a
        /// location entry, and true only for a zero statusCode.
        /// </summary>
        private bool FTSGetTrayInfoByRow(ref FTSRowTrayInfoRet TrayInfo)
        {
            if (!this.CheckFTSServerParam())
            {
                return false;
            }
            int serviceType = 3;
            string fTSAppName = "";
            if (!this.CheckFTSServiceName(serviceType, out fTSAppName))
            {
                return false;
            }
            string buffer = "";
            string url = string.Format("http://{0}/{1}/restful/v{2}/{3}/getTrayInfoByRow", new object[] { this.Config.FTSServerIp, this.Config.FTSAppName, this.Config.FTSMainVersionName, fTSAppName });
            HashSet<string> hashSet = new HashSet<string>();
            string rowsText = string.Empty;
            // Offline fixtures add no rows. For example, two online fixtures on rows R1/R1 and
            // R1/R2 send the rows R1 and R2.
            for (int i = 0; i < this._config.TotalFixCount; i++)
            {
                if (this.IsFixOnLine(i))
                {
                    FixtureStatus fix = this._listFistureStatus[i];
                    FTSLocationList list;
                    if (!this.CheckFTSLocatParam(fix.FixtureID, out list))
                    {
                        return false;
                    }
                    hashSet.Add(list.locLeft.row);
                    hashSet.Add(list.locRight.row);
                }
            }
            // rowsText is used only in the log and keeps a trailing comma, e.g. "R1,R2,".
            foreach (string row in hashSet)
            {
                rowsText = rowsText + row + ",";
            }
            bool success = false;
            string response = "";
            try
            {
                this.LogDplHit(0, Leaver.IFactory, string.Format(Resource.ResourceN.PtInterfaceNLogDPT3, new object[] { this.Config.FTSSystemCode, this.Config.FTSHouseCode, rowsText, url }));
                // The rows set is serialized as a JSON array, in the set's enumeration order
                // rather than sorted order.
                buffer = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    { 
                        "systemCode",
                        this.Config.FTSSystemCode
                    },
                    { 
                        "houseCode",
                        this.Config.FTSHouseCode
                    },
                    { 
                        "rows",
                        hashSet
                    }
                });
                HttpCtrl ctrl = new HttpCtrl
                {
                    DestIPAddr = url,
                    TimeOut = (this.Config.FTSTimeOut > 0) ? this.Config.FTSTimeOut : 0xc350
                };
                // Debug mode builds the reply from local state for every fixture, online or not,
                // and sends nothing to the server.
                if (this._config.DebugMode)
                {
                    this.SendTip(0, Leaver.bizLogic, Resource.Resource.FTSLocat0Send1);
                    FTSRowTrayInfoRet ret = new FTSRowTrayInfoRet();
                    ret.containers = new List<AssembleInfo>();
                    for (int j = 0; j < this._config.TotalFixCount; j++)
                    {
                        FixtureStatus fix = this._listFistureStatus[j];
                        // Progress data is read for the device of the fixture's first channel
                        // config. A fixture with no progress data, or with no complete location
                        // entry, adds no containers.
                        List<FixtureConfig> chlConfig = this._config.GetChlConfig(fix.FixtureID - 1);
                        ProgressCnd pCnd = this.GetProgressCnd(fix, chlConfig[0].DevID);
                        if (pCnd != null)
                        {
                            FTSLocationList locatList = new FTSLocationList();
                            if (!this.Config.DictFTSFixLocatList.ContainsKey(fix.FixtureID))
                            {
                                continue;
                            }
                            locatList = this.Config.DictFTSFixLocatList[fix.FixtureID];
                            if ((locatList != null) && (locatList.locLeft != null) && (locatList.locRight != null))
                            {
                                AssembleInfo item = new AssembleInfo();
                                item.containerCode = fix.TrayCode;
                                // A side counts as empty when the progress data reports no
                                // material. Both sides get the same flag and processCode; the left
                                // side uses TrayCode and the right side uses TrayCodeRight.
                                item.isEmpty = pCnd.bHaveMaterial ? false : true;
                                item.row = locatList.locLeft.row;
                                item.column = locatList.locLeft.column;
                                item.layer = locatList.locLeft.layer;
                                item.processCode = fix.ProcessType;
                                ret.containers.Add(item);
                                item = new AssembleInfo();
                                item.containerCode = fix.TrayCodeRight;
                                item.isEmpty = pCnd.bHaveMaterial ? false : true;
                                item.row = locatList.locRight.row;
                                item.column = locatList.locRight.column;
                                item.layer = locatList.locRight.layer;
                                item.processCode = fix.ProcessType;
                                ret.containers.Add(item);
                            }
                        }
                    }
                    ret.statusCode = 0;
                    response = JsonConvert.SerializeObject(ret);
                    success = true;
                }
                else
                {
                    // Real path posts the JSON body, and a false return from PostToFTS ends the
                    // method with false.
                    success = ctrl.PostToFTS(buffer, ref response);
                }
                if (!success)
                {
                    this.LogDplHit(0, Leaver.Error, string.Format(Resource.Resource.PtInterface0LogDPT2, new object[0]));
                    return false;
                }
            }
            catch (Exception exception)
            {
                this.LogDplHit(0, Leaver.Error, string.Format(Resource.ResourceN.PtInterfaceNLogDPT4, exception.Message, buffer, response));
            }
            try
            {
                // TrayInfo is overwritten with the parsed reply before the status check, so the
                // caller gets the reply even when the method returns false.
                TrayInfo = JsonConvert.DeserializeObject<FTSRowTrayInfoRet>(response);
                bool isSuccess = TrayInfo.statusCode == 0;
                this.SendTip(0, Leaver.IFactory, string.Format(Resource.ResourceN.FTSLocatNSend1, (isSuccess ? Resource.Resource.success : Resource.Resource.failed), TrayInfo.statusCode, TrayInfo.statusMessage));
                if (isSuccess)
                {
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                this.LogDplHit(0, Leaver.Error, string.Format(Resource.Resource2.PtInterface2LogDPT2, exception.Message, response));
                return false;
            }
        }

        /// <summary>
        /// Maps a status to the Chinese text sent as deviceStatus: offline, normal standby,
        /// working, fault and under repair. Any other value yields an empty string.
        /// </summary>
        public string eLocatInsText(eLocatInstruStatus eLoc)
        {
            string str = string.Empty;
            switch (eLoc)
            {
                case eLocatInstruStatus.eOffline:
                    str = "脱机";
                    return str;

                case eLocatInstruStatus.eNormal:
                    str = "正常待机";
                    return str;

                case eLocatInstruStatus.eWorking:
                    str = "设备工作中";
                    return str;

                case eLocatInstruStatus.eError:
                    str = "设备故障";
                    return str;

                case eLocatInstruStatus.eFixing:
                    str = "维修中";
                    return str;
            }
            return str;
        }

        /// <summary>
        /// Reports one status for both locations of a fixture in one POST. The server, service-name
        /// and location checks run inside the try, so an exception there is logged and returns
        /// false. Each side becomes a Location carrying the status text and the enum's integer
        /// value as statusType.
        /// </summary>
        public bool FTSPostDeviceStatusByLocation(FixtureStatus fix, eLocatInstruStatus status)
        {
            List<Location> list = new List<Location>();
            string str = string.Empty;
            string fTSAppName = string.Empty;
            try
            {
                if (!this.CheckFTSServerParam())
                {
                    return false;
                }
                int serviceType = 3;
                if (!this.CheckFTSServiceName(serviceType, out fTSAppName))
                {
                    return false;
                }
                FTSLocationList locatList;
                if (!this.CheckFTSLocatParam(fix.FixtureID, out locatList))
                {
                    return false;
                }
                Location item = new Location(locatList.locLeft);
                item.deviceStatus = this.eLocatInsText(status);
                item.statusType = (int) status;
                list.Add(item);
                // Builds one log line per side (夹具 is the fixture number), listing row, column,
                // layer, tier, status text and status type.
                str = str + string.Format("< 夹具{0} row：{1} column：{2} layer：{3} tier：{4} deviceStatus：{5} statusType：{6}> \r\n", new object[] { fix.FixtureID, locatList.locLeft.row, locatList.locLeft.column, locatList.locLeft.layer, item.tier, item.deviceStatus, item.statusType });
                item = new Location(locatList.locRight);
                item.deviceStatus = this.eLocatInsText(status);
                item.statusType = (int) status;
                list.Add(item);
                str = str + string.Format("< 夹具{0} row：{1} column：{2} layer：{3} tier：{4} deviceStatus：{5} statusType：{6}> \r\n", new object[] { fix.FixtureID, locatList.locRight.row, locatList.locRight.column, locatList.locRight.layer, item.tier, item.deviceStatus, item.statusType });
            }
            catch (Exception exception)
            {
                this.LogDplHit(0, Leaver.Error, string.Format(Resource.Resource1.PtInterface1LogDPT1, exception.Message));
                return false;
            }
            // Same URL layout as the tray queries, ending in postDeviceStatusByLocation.
            string destIPAddr = string.Format("http://{0}/{1}/restful/v{2}/{3}/postDeviceStatusByLocation", new object[] { this.Config.FTSServerIp, this.Config.FTSAppName, this.Config.FTSMainVersionName, fTSAppName });
            this.LogDplHit(0, Leaver.IFactory, string.Format(Resource.ResourceN.PtInterfaceNLogDPT30, new object[] { this.Config.FTSSystemCode, this.Config.FTSHouseCode, str, destIPAddr }));
            string buf = "";
            string response = "";
            try
            {
                // The body carries systemCode, houseCode and locationStatus, which is the list of
                // both sides.
                buf = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    { 
                        "systemCode",
                        this.Config.FTSSystemCode
                    },
                    { 
                        "houseCode",
                        this.Config.FTSHouseCode
                    },
                    { 
                        "locationStatus",
                        list
                    }
                });
                HttpCtrl ctrl = new HttpCtrl
                {
                    DestIPAddr = destIPAddr,
                    TimeOut = (this.Config.FTSTimeOut > 0) ? this.Config.FTSTimeOut : 0xc350
                };
                bool flag = false;
                // Debug mode skips the server and fakes a reply with statusCode 0, so the parse
                // below reports success.
                if (this.Config.DebugMode)
                {
                    this.SendTip(0, Leaver.bizLogic, string.Format(Resource.Resource.FTSLocat0Send17, new object[0]));
                    response = JsonConvert.SerializeObject(new FTSRet { statusCode = 0 });
                    flag = true;
                }
                else
                {
                    flag = ctrl.PostToFTS(buf, ref response);
                }
                if (!flag)
                {
                    this.LogDplHit(0, Leaver.Error, string.Format(Resource.Resource.PtInterface0LogDPT16, new object[0]));
                    return false;
                }
            }
            catch
            {
                // A failure while serializing or sending returns false without writing a log
                // entry.
                return false;
            }
            try
            {
                // Success means a zero statusCode; the outcome, code and server message are passed
                // to a tip in either case.
                FTSRet ret = JsonConvert.DeserializeObject<FTSRet>(response);
                bool isSuccess = ret.statusCode == 0;
                this.SendTip(0, Leaver.IFactory, string.Format(Resource.ResourceN.FTSLocatNSend15, (isSuccess ? Resource.Resource.success : Resource.Resource.failed), ret.statusCode, ret.statusMessage));
                if (isSuccess)
                {
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                this.LogDplHit(0, Leaver.Error, string.Format(Resource.Resource2.PtInterface2LogDPT16, exception.Message, response));
                return false;
            }
        }

        /// <summary>
        /// Reports the status of every fixture that has a location entry, in one POST. Offline
        /// fixtures report eOffline. Online fixtures report eWorking when progress data shows
        /// material, and eNormal otherwise. Fixtures without a location entry, and online fixtures
        /// without progress data, are left out. If none qualify, an empty locationStatus list is
        /// still posted.
        /// </summary>
        public bool FTSPostDeviceStatusByLocation()
        {
            List<Location> list = new List<Location>();
            string str = string.Empty;
            string fTSAppName = string.Empty;
            try
            {
                if (!this.CheckFTSServerParam())
                {
                    return false;
                }
                int serviceType = 3;
                if (!this.CheckFTSServiceName(serviceType, out fTSAppName))
                {
                    return false;
                }
                for (int i = 0; i < this._config.TotalFixCount; i++)
                {
                    eLocatInstruStatus status = eLocatInstruStatus.eNormal;
                    FixtureStatus fix = this._listFistureStatus[i];
                    FTSLocationList locatList;
                    if (this.CheckFTSLocatParam(fix.FixtureID, out locatList))
                    {
                        Location item;
                        if (!this.IsFixOnLine(i))
                        {
                            status = eLocatInstruStatus.eOffline;
                        }
                        else
                        {
                            // The progress lookup uses the first device ID of the first fixture in
                            // the list, cast to byte, whichever fixture is being checked.
                            ProgressCnd pCnd = this.GetProgressCnd(fix, (byte) this._listFistureStatus[0].ListDevID[0]);
                            if (pCnd == null)
                            {
                                continue;
                            }
                            if (!pCnd.bHaveMaterial)
                            {
                                status = eLocatInstruStatus.eNormal;
                            }
                            else
                            {
                                status = eLocatInstruStatus.eWorking;
                            }
                        }
                        item = new Location(locatList.locLeft);
                        item.deviceStatus = this.eLocatInsText(status);
                        item.statusType = (int) status;
                        list.Add(item);
                        str = str + string.Format("< 夹具{0} row：{1} column：{2} layer：{3} tier：{4} deviceStatus：{5} statusType：{6}> ", new object[] { fix.FixtureID, locatList.locLeft.row, locatList.locLeft.column, locatList.locLeft.layer, item.tier, item.deviceStatus, item.statusType });
                        item = new Location(locatList.locRight);
                        item.deviceStatus = this.eLocatInsText(status);
                        item.statusType = (int) status;
                        list.Add(item);
                        str = str + string.Format("< 夹具{0} row：{1} column：{2} layer：{3} tier：{4} deviceStatus：{5} statusType：{6}> ", new object[] { fix.FixtureID, locatList.locRight.row, locatList.locRight.column, locatList.locRight.layer, item.tier, item.deviceStatus, item.statusType });
                    }
                }
            }
            catch (Exception exception)
            {
                this.LogDplHit(0, Leaver.Error, string.Format(Resource.Resource1.PtInterface1LogDPT1, exception.Message));
                return false;
            }
            string destIPAddr = string.Format("http://{0}/{1}/restful/v{2}/{3}/postDeviceStatusByLocation", new object[] { this.Config.FTSServerIp, this.Config.FTSAppName, this.Config.FTSMainVersionName, fTSAppName });
            // Request, reply and send-failure messages here go through LogDpl with false, while
            // exceptions still go through LogDplHit.
            this.LogDpl(0, Leaver.IFactory, string.Format(Resource.ResourceN.PtInterfaceNLogDPT30, new object[] { this.Config.FTSSystemCode, this.Config.FTSHouseCode, str, destIPAddr }), false);
            string buf = "";
            string response = "";
            try
            {
                buf = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    { 
                        "systemCode",
                        this.Config.FTSSystemCode
                    },
                    { 
                        "houseCode",
                        this.Config.FTSHouseCode
                    },
                    { 
                        "locationStatus",
                        list
                    }
                });
                HttpCtrl ctrl = new HttpCtrl
                {
                    DestIPAddr = destIPAddr,
                    TimeOut = (this.Config.FTSTimeOut > 0) ? this.Config.FTSTimeOut : 0xc350
                };
                bool flag = false;
                if (this.Config.DebugMode)
                {
                    this.SendTip(0, Leaver.bizLogic, string.Format(Resource.Resource.FTSLocat0Send17, new object[0]));
                    // As in the single-fixture overload, debug mode fakes a zero statusCode
                    // instead of posting.
                    response = JsonConvert.SerializeObject(new FTSRet { statusCode = 0 });
                    flag = true;
                }
                else
                {
                    flag = ctrl.PostToFTS(buf, ref response);
                }
                if (!flag)
                {
                    this.LogDpl(0, Leaver.Error, string.Format(Resource.Resource.PtInterface0LogDPT16, new object[0]), false);
                    return false;
                }
            }
            catch (Exception exception)
            {
                this.LogDplHit(0, Leaver.Error, string.Format(Resource.ResourceN.PtInterfaceNLogDPT31, exception.Message, buf, response));
                return false;
            }
            try
            {
                FTSRet ret = JsonConvert.DeserializeObject<FTSRet>(response);
                bool isSuccess = ret.statusCode == 0;
                this.LogDpl(0, Leaver.IFactory, string.Format(Resource.ResourceN.FTSLocatNSend15, (isSuccess ? Resource.Resource.success : Resource.Resource.failed), ret.statusCode, ret.statusMessage), false);
                if (isSuccess)
                {
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                this.LogDplHit(0, Leaver.Error, string.Format(Resource.Resource2.PtInterface2LogDPT16, exception.Message, response));
                return false;
            }
        }

        /// <summary>
        /// Maps a lock state to its resource text; any unlisted value gives an empty string. It is
        /// static and reads no instance state.
        /// </summary>
        public static string LockText(eLockStatus eLock)
        {
            string str = string.Empty;
            switch (eLock)
            {
                case eLockStatus.unLock:
                    str = Resource.Resource.unLock;
                    return str;

                case eLockStatus.inLock:
                    str = Resource.Resource.inLock;
                    return str;

                case eLockStatus.outLock:
                    str = Resource.Resource.outLock;
                    return str;

                case eLockStatus.outInLock:
                    str = Resource.Resource.outInLock;
                    return str;
            }
            return str;
        }

        /// <summary>
        /// Sets the lock on the fixture's left location, then on its right. It stops at the first
        /// failure, so the right side is not attempted after a left failure, unlike
        /// FTSGetTraysByLocation, which tries both sides.
        /// </summary>
        public bool FTSSetLocationLock(FixtureStatus fix, eLockStatus lockStatus)
        {
            FTSLocationList list;
            if (!this.CheckFTSLocatParam(fix.FixtureID, out list))
            {
                return false;
            }
            // The single-location overload receives the same lockStatus for each side, so both
            // locations end up with the same lock when both calls succeed.
            if (!this.FTSSetLocationLock(fix, lockStatus, list.locLeft))
            {
                return false;
            }
            if (!this.FTSSetLocationLock(fix, lockStatus, list.locRight))
            {
                return false;
            }
            return true;
        }
    }
}
