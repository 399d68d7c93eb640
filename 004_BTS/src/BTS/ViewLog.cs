/*
 * Shows two kinds of log in one form: operator actions read from daily local text files, and
 * device event logs read from a MySQL server or from NDC data files. The local tab parses each
 * line through LogActionParam, keeps the parsed entries in _listLocalLog in the same order as the
 * list rows, and opens detail windows on double-click. The device tab copies the filter controls
 * into a QueryInfo and runs SelectDevLog on a background thread. That thread gathers DevLogItem
 * records, adds barcodes and logs from channels the test was moved from, sorts them and hands the
 * list back through Invoke. The virtual list view then builds each row on demand from _listDevLog.
 * CurrSvrIP and SetSelChlID must be set before the form loads, because ShowLog_Load uses them to
 * seed the filters and may start a query at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using BTS.MiniCell352;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Tftp.Net;

namespace BTS
{
    public partial class ViewLog : Form
    {
        /// <summary>
        /// Only handed on to the automatic-line configuration window opened from a
        /// resetAutoLineConfig entry on double-click; nothing else in this form reads it.
        /// </summary>
        private Network.Client _client;
        /// <summary>
        /// Device type preselected in the type combo box when InitDevLog runs. It is written only
        /// by SetSelChlID; otherwise it keeps the enum's default value.
        /// </summary>
        private Common.DevType.type _devtype;
        /// <summary>
        /// Supplies the start mode checked before the automatic-line viewer is shown, and the
        /// language used when device log texts are rendered.
        /// </summary>
        private Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        private String _currSvrIP = "";

        /// <summary>
        /// The object set here replaces the default one. It is read lazily, so a later assignment
        /// changes device log texts the next time rows are requested.
        /// </summary>
        public Common.SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        public Network.Client client
        {
            get { return _client; }
            set { _client = value; }
        }
        /// <summary>
        /// Write-only; it must be set before a query runs, because the worker thread reads
        /// _currSvrIP for every statement it sends.
        /// </summary>
        public string CurrSvrIP
        {
            set { _currSvrIP = value; }
        }
        /// <summary>
        /// Backing store for the virtual device list. UpdateListView replaces it as a whole on the
        /// UI thread, and RetrieveVirtualItem and GetLogSmbus read it afterwards.
        /// </summary>
        private List<DevLogItem> _listDevLog = new List<DevLogItem>();
        /// <summary>
        /// Maps a test ID to the SMBUS register description decoded for that test. GetLogSmbus
        /// fills it; RetrieveVirtualItem uses it to label log codes missing from the device log
        /// dictionary.
        /// </summary>
        private Dictionary<UInt32, Common.SMBUS> _dicSmbus = new Dictionary<uint, Common.SMBUS>();
        /// <summary>
        /// Parsed local entries kept parallel to the rows of listViewLocal, so list index i
        /// describes row i. The double-click handler and the protection export rely on this
        /// alignment.
        /// </summary>
        private List<LogActionParam> _listLocalLog = new List<LogActionParam>();
        /// <summary>
        /// Worker running SelectDevLog. btnSelect_Click checks IsAlive so a second query is not
        /// started while one is still running.
        /// </summary>
        Thread thTimingPush = null;

        /// <summary>
        /// Filter texts copied from the controls on the UI thread. The worker receives them as its
        /// start parameter and reads strings instead of the controls for these fields.
        /// </summary>
        public class QueryInfo
        {
            public string strDevType = string.Empty;                // 查询条件：设备类型
            public string strLogRank = string.Empty;           // 查询条件：日志等级
            public string strDevID = string.Empty;             // 查询条件：设备ID
            public string strUnit = string.Empty;              // 查询条件：设备单元ID
            public string strchl = string.Empty;               // 查询条件：设备通道ID             
        }

        /// <summary>
        /// 本地日志动作参数
        /// </summary>
        private class LogActionParam
        {
            /// <summary>
            /// Fields of one line split on the "&gt;&gt;&gt;" separator. Empty fields are dropped
            /// by the split, so a blank field moves every later field down one index. For example,
            /// "T&gt;&gt;&gt;5&gt;&gt;&gt;U&gt;&gt;&gt;A&gt;&gt;&gt;B" yields Time "T", LogType 5,
            /// User "U", Msg1 "A", Msg2 "B" and an empty Msg3.
            /// </summary>
            private string[] _params;
            private string _strMsg;
            /// <summary>
            /// Keeps the raw line and splits it once. Every property below only indexes into the
            /// split result and returns an empty value when that field is absent.
            /// </summary>
            public LogActionParam(string str)
            {
                if (str == null)
                {
                    _strMsg = string.Empty;
                }
                else
                {
                    _strMsg = str;
                }
                _params = str.Split(new string[] { ">>>" }, StringSplitOptions.RemoveEmptyEntries);
            }
            public string Time
            {
                get
                {
                    if (_params.Count() > 0)
                    {
                        return _params[0];
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
            /// <summary>
            /// The second field parsed as an integer and cast to the enum. A missing or non-numeric
            /// field leaves TryParse at 0, so such lines report the enum's zero value.
            /// </summary>
            public Common.LogAction.LogType LogType
            {
                get
                {
                    int nLogType = 0;
                    if (_params.Count() > 1)
                    {
                        int.TryParse(_params[1], out nLogType);
                    }
                    return (Common.LogAction.LogType)nLogType;
                }
            }
            public string User
            {
                get
                {
                    if (_params.Count() > 2)
                    {
                        return _params[2];
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
            /// <summary>
            /// Fields four to six carry type-specific text. GetLocalMsg and the double-click
            /// handler decide per log type which of them hold a message, channel list, step, JSON
            /// or ini text.
            /// </summary>
            public string Msg1
            {
                get
                {
                    if (_params.Count() > 3)
                    {
                        return _params[3];
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
            public string Msg2
            {
                get
                {
                    if (_params.Count() > 4)
                    {
                        return _params[4];
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
            public string Msg3
            {
                get
                {
                    if (_params.Count() > 5)
                    {
                        return _params[5];
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
        }


        /// <summary>
        /// One device log entry, filled either from database rows or from NDC curve data. Records
        /// of device types below 27 use CEng, DEng, Volt, Curr, CCap and DCap; types 27 and above
        /// use Value1 to Value5 and LogIndex. SeqID and Index order the entries inside one test.
        /// </summary>
        public class DevLogItem
        {
            private byte _devType = 0;
            private UInt16 _devID = 0;
            private byte _unitID = 0;
            private Int32 _chlID = 0;
            private DateTime _time = DateTime.MinValue;
            private UInt32 _logCode = 0;
            private UInt32 _seqID = 0;
            private UInt32 _index = 0;

            //ndc
            private UInt64 _ceng = 0;
            private UInt64 _deng = 0;
            private Int32 _volt = 0;
            private Int32 _curr = 0;

            private UInt64 _ccap = 0;
            private UInt64 _dcap = 0;

            public byte DevType
            {
                set { _devType = value; }
                get { return _devType; }
            }
            public UInt16 DevID
            {
                set { _devID = value; }
                get { return _devID; }
            }
            public byte UnitID
            {
                set { _unitID = value; }
                get { return _unitID; }
            }
            /// <summary>
            /// Types below 27, and type 255, store the unit directly. For other types the unit is
            /// derived from a channel number that counts eight channels per unit. For example,
            /// ChlID 13 gives (13 - 1) / 8 + 1 = 2, and ChlID 8 gives unit 1.
            /// </summary>
            public Int32 UnitIDDisplay
            {
                get
                {
                    if (_devType < 27 || _devType == 255)
                    {
                        return UnitID;
                    }
                    return (ChlID - 1) / 8 + 1;
                }
            }
            public Int32 ChlID
            {
                set { _chlID = value; }
                get { return _chlID; }
            }
            /// <summary>
            /// Companion to UnitIDDisplay. For the derived case ChlID 13 gives (13 - 1) % 8 + 1 =
            /// 5, so that entry shows as unit 2, channel 5, and ChlID 9 shows as unit 2, channel 1.
            /// </summary>
            public Int32 ChlIDDisplay
            {
                get
                {
                    if (_devType < 27 || _devType == 255)
                    {
                        return ChlID;
                    }
                    return (ChlID - 1) % 8 + 1;
                }
            }
            public DateTime Time
            {
                set { _time = value; }
                get { return _time; }
            }
            public UInt32 LogCode
            {
                set { _logCode = value; }
                get { return _logCode; }
            }
            public UInt32 SeqID
            {
                set { _seqID = value; }
                get { return _seqID; }
            }
            public UInt32 Index
            {
                set { _index = value; }
                get { return _index; }
            }
            public UInt64 CEng
            {
                set { _ceng = value; }
                get { return _ceng; }
            }
            public UInt64 DEng
            {
                set { _deng = value; }
                get { return _deng; }
            }
            public Int32 Volt
            {
                set { _volt = value; }
                get { return _volt; }
            }
            public Int32 Curr
            {
                set { _curr = value; }
                get { return _curr; }
            }
            /// <summary>
            /// Five plus-format parameters. The log dictionary passes them to its text template
            /// when the row is rendered; database values arrive as UInt64 and are converted to
            /// float.
            /// </summary>
            public float Value1 { set; get; }
            public float Value2 { set; get; }
            public float Value3 { set; get; }
            public float Value4 { set; get; }
            public float Value5 { set; get; }
            public UInt32 LogIndex { set; get; }
            public UInt64 CCap
            {
                set { _ccap = value; }
                get { return _ccap; }
            }
            public UInt64 DCap
            {
                set { _dcap = value; }
                get { return _dcap; }
            }
            /// <summary>
            /// TestID groups entries for the barcode and SMBUS lookups. BarCode stays null until
            /// GetBarcode finds a matching battery code.
            /// </summary>
            public UInt32 TestID { set; get; }
            public string BarCode { set; get; }
        }

        /// <summary>
        /// Designer captions are set first. RefreshLanguage then overwrites them with localized
        /// resource strings, so it must run after InitializeComponent.
        /// </summary>
        public ViewLog()
        {
            InitializeComponent();

            this.Icon = Common.ProgramImage.Icon;

            RefreshLanguage();
        }
        /// <summary>
        /// Replaces every visible caption with its resource string. The level column and the level
        /// label both use the grade resource.
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Common.Resource.Resource.log;

            superTabItemLocal.Text = Common.Resource.Resource.localLog;
            localColIndex.Text = Common.Resource.Resource.index;
            localColTime.Text = Common.Resource.Resource.time;
            localColUser.Text = Common.Resource.Resource.Tester;
            localColLog.Text = Common.Resource.Resource.Event;
            // The split button's main caption and the week sub-item get the same string.
            // btnShowLogWeek_Click relies on these captions matching to know which range to
            // repeat.
            btnShowLogWeek.Text = Common.Resource.Resource.show1WeekLog;
            btnSubShowLogWeek.Text = Common.Resource.Resource.show1WeekLog;
            btnSubShowLogMonth.Text = Common.Resource.Resource.show1MonthLog;
            btnSubShowLogRange.Text = Common.Resource.Resource.showRange;

            superTabItemDev.Text = Common.Resource.Resource.devLog;
            index.Text = Common.Resource.Resource.index;
            dev_id.Text = Common.Resource.Resource.devID;
            unit_id.Text = Common.Resource.Resource.unitID;
            chl_id.Text = Common.Resource.Resource.chlID;
            test_atime.Text = Common.Resource.Resource.time;
            log.Text = Common.Resource.Resource.Event;
            BarCode.Text = Common.Resource.Resource.barcode;
            lever.Text = Common.Resource.Resource.grade;
            colLogCode.Text = Common.Resource.Resource.logCode;

            lblDevType.Text = Common.Resource.Resource.devType;
            lblDevID.Text = Common.Resource.Resource.devID;
            lblUnitID.Text = Common.Resource.Resource.unitID;
            lblChlID.Text = Common.Resource.Resource.chlID;
            btnSelect.Text = Common.Resource.Resource.query;
            lblLogRank.Text = Common.Resource.Resource.grade;
            lblFrom.Text = Common.Resource.Resource.from;
            lblTo.Text = Common.Resource.Resource.to;
            btnExportLog.Text = Common.Resource.Resource.export;
            checkBoxOnTime.Text = Common.Resource.Resource.DeviceReal_timeLog;

            btnSaveLog.Text = Common.Resource.Resource.export;

            btnExportPrt.Text = Common.Resource.Resource.ExportChangePrt;
        }

        /// <summary>
        /// The local list is filled first. InitDevLog may then start a background device query when
        /// a device ID was supplied beforehand.
        /// </summary>
        private void ShowLog_Load(object sender, EventArgs e)
        {
            InitLocalLog();
            InitDevLog();
        }

        /// <summary>
        /// Shows only today's file at first. The name is "Local" followed by the four-digit year
        /// and the zero-padded two-digit month and day, inside the LogData folder under the
        /// program's start-up path.
        /// </summary>
        private void InitLocalLog()
        {
            string strDirPath = Application.StartupPath + "\\LogData";
            string strLogFilePath = strDirPath + string.Format("\\Local{0:D4}{1:D2}{2:D2}.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            int nShowIndex = 1;

            AddLocalLog(strLogFilePath, ref nShowIndex);
        }
        /// <summary>
        /// Rebuilds the local list from every "Local*.log" file whose creation time lies strictly
        /// between the two bounds; the name's date is not used. Both the list view and
        /// _listLocalLog are cleared together so their indexes stay aligned, and numbering
        /// continues across files through nShowIndex.
        /// </summary>
        private void AddLocalLogRange(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            int nShowIndex = 1;
            _listLocalLog.Clear();
            listViewLocal.Items.Clear();
            DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\LogData");
            List<FileInfo> listFileInfo = new List<FileInfo>();
            foreach (FileInfo fi in di.GetFiles("Local*.log"))
            {
                listFileInfo.Add(fi);
            }
            // The list is walked from its end, and AddLocalLog adds each file newest line first.
            // If the directory lists files in name order, the most recent day therefore appears at
            // the top.
            for (int index = listFileInfo.Count - 1; index >= 0; --index)
            {
                if (listFileInfo[index].CreationTime <= dateTimeFrom)
                {
                    continue;
                }
                if (listFileInfo[index].CreationTime >= dateTimeTo)
                {
                    continue;
                }
                AddLocalLog(listFileInfo[index].FullName, ref nShowIndex);
            }
        }
        /// <summary>
        /// Turns a parsed entry into display text. Types below singleStart return Msg1 unchanged.
        /// Known later types get a localized heading, some with selected fields appended. Unknown
        /// types show the undefine text and the type number, for example "undefine:200". If
        /// anything throws, the error is logged and whatever heading was built so far is returned,
        /// normally an empty string.
        /// </summary>
        private string GetLocalMsg(LogActionParam log)
        {
            string strHead = string.Empty;
            try
            {
                if (log.LogType < Common.LogAction.LogType.singleStart)
                {
                    return log.Msg1;
                }
                else
                {
                    switch (log.LogType)
                    {
                        case Common.LogAction.LogType.singleStart:
                            {
                                strHead = Common.Resource.Resource.singleStart;
                            }
                            break;
                        case Common.LogAction.LogType.singleStop:
                            {
                                strHead = Common.Resource.Resource.singleStop;
                            }
                            break;
                        case Common.LogAction.LogType.allStart:
                            {
                                strHead = Common.Resource.Resource.allStart;
                            }
                            break;
                        case Common.LogAction.LogType.startFloor:
                            {
                                strHead = Common.Resource.Resource.startFloor;
                            }
                            break;
                        case Common.LogAction.LogType.allStop:
                            {
                                strHead = string.Format("{0}:{1}", Common.Resource.Resource.allStop, log.Msg1);
                            }
                            break;
                        case Common.LogAction.LogType.setParal:
                            {
                                strHead = Common.Resource.Resource.setParal;
                            }
                            break;
                        case Common.LogAction.LogType.freeParal:
                            {
                                strHead = Common.Resource.Resource.freeParal;
                            }
                            break;
                        case Common.LogAction.LogType.Continue:
                            {
                                strHead = Common.Resource.Resource.Continue;
                            }
                            break;
                        case Common.LogAction.LogType.NegativePressureContinue:
                            {
                                strHead = Common.Resource.Resource.NegativePressureContinue;
                            }
                            break;
                        case Common.LogAction.LogType.jumpStep:
                            {
                                strHead = Common.Resource.Resource.jumpStep;
                            }
                            break;
                        case Common.LogAction.LogType.JumpToNext:
                            {
                                strHead = Common.Resource.Resource.jumpNext;
                            }
                            break;
                        case Common.LogAction.LogType.CycleStart:
                            {
                                strHead = Common.Resource.Resource.cycleStart;
                            }
                            break;
                        case Common.LogAction.LogType.move:
                            {
                                strHead = Common.Resource.Resource.move;
                            }
                            break;
                        case Common.LogAction.LogType.resetStep:
                            {
                                strHead = Common.Resource.Resource.resetStep;
                            }
                            break;
                        case Common.LogAction.LogType.ChlCopy:
                            {
                                strHead = Common.Resource.Resource.ChlCopy;
                            }
                            break;
                        case Common.LogAction.LogType.FreeAlarm:
                            {
                                strHead = Common.Resource.Resource.FreeAlarm;
                            }
                            break;
                        case Common.LogAction.LogType.ClearFlag:
                            {
                                strHead = Common.Resource.Resource.ClearFlag;
                            }
                            break;
                        case Common.LogAction.LogType.unitSet:
                            {
                                strHead = Common.Resource.Resource.unitSet;
                            }
                            break;
                        case Common.LogAction.LogType.SetMap:
                            {
                                strHead = Common.Resource.Resource.SetMap;
                            }
                            break;
                        case Common.LogAction.LogType.start:
                            {
                                strHead = string.Format("{0} {1}", Common.Resource.Resource.start, log.Msg1);
                            }
                            break;
                        case Common.LogAction.LogType.exit:
                            {
                                strHead = string.Format("{0} {1}", Common.Resource.Resource.exit, log.Msg1);
                            }
                            break;
                        case Common.LogAction.LogType.addSvr:
                            {
                                // Adding a server shows Msg1 and then the remark resource with
                                // Msg3; Msg2 is not displayed for this type.
                                strHead = string.Format("{0} {1}{2}:{3}", Common.Resource.Resource.addSvr, log.Msg1, Common.Resource.Resource.remark, log.Msg3);
                            }
                            break;
                        case Common.LogAction.LogType.delSvr:
                            {
                                strHead = string.Format("{0} {1}", Common.Resource.Resource.delSvr, log.Msg1);
                            }
                            break;
                        case Common.LogAction.LogType.delOfflineDev:
                            {
                                strHead = string.Format("{0}{1}-{2}", Common.Resource.Resource.delOfflineDev, log.Msg1, log.Msg3);
                            }
                            break;
                        case Common.LogAction.LogType.delAllOfflineDev:
                            {
                                strHead = string.Format("{0}", Common.Resource.Resource.delAllOfflineDev);
                            }
                            break;
                        case Common.LogAction.LogType.restoreZwj:
                            {
                                strHead = string.Format("{0}:{1}", Common.Resource.Resource.restoreZwj, log.Msg1);
                            }
                            break;
                        case Common.LogAction.LogType.FreeAlarmWithReason:
                            {
                                strHead = string.Format("{0}:{1}", Common.Resource.Resource.FreeAlarm, log.Msg1);
                            }
                            break;
                        case Common.LogAction.LogType.saveAtlPrt:
                            {
                                strHead = string.Format("{0}", Common.Resource.Resource.saveAtlPrt);
                            }
                            break;
                        case Common.LogAction.LogType.upgradeXwj:
                            {
                                strHead = string.Format("{0}:{1} {2}:{3}", Common.Resource.Resource.upgradeXwj, log.Msg1, Common.Resource.Resource.upgradeFile, log.Msg3);
                            }
                            break;
                        case Common.LogAction.LogType.upgradeZwj:
                            {
                                strHead = string.Format("{0}:{1} {2}:{3}", Common.Resource.Resource.upgradeZwj, log.Msg1, Common.Resource.Resource.upgradeFile, log.Msg3);
                            }
                            break;
                        case Common.LogAction.LogType.setTempBox:
                            {
                                strHead = string.Format("{0}:{1}", Common.Resource.Resource.setTempBox, log.Msg1);
                            }
                            break;
                        case Common.LogAction.LogType.freeTempBox:
                            {
                                strHead = string.Format("{0}:{1}", Common.Resource.Resource.freeTempBox, log.Msg1);
                            }
                            break;
                        case Common.LogAction.LogType.delHisData:
                            {
                                strHead = string.Format("{0}", Common.Resource.Resource.delHisData);
                            }
                            break;
                        case Common.LogAction.LogType.deleteRange:
                            {
                                // The resource is itself a format string with two placeholders,
                                // filled from Msg1 and Msg3.
                                strHead = string.Format(Common.Resource.Resource2.deleteRange, log.Msg1, log.Msg3);
                            }
                            break;
                        case Common.LogAction.LogType.AddVirMap:
                            {
                                strHead = string.Format("{0}", Common.Resource.Resource.AddVirMap);
                            }
                            break;
                        case Common.LogAction.LogType.freeVirMap:
                            {
                                strHead = string.Format("{0}", Common.Resource.Resource.freeVirMap);
                            }
                            break;
                        case Common.LogAction.LogType.setVirMap:
                            {
                                strHead = string.Format("{0}", Common.Resource.Resource.setVirMap);
                            }
                            break;
                        case Common.LogAction.LogType.ModifyLineStatus:
                            {
                                // Line status and mode changes display Msg2 and Msg3 and ignore
                                // Msg1.
                                strHead = string.Format("{0} {1}:{2}", Common.Resource.Resource.ModifyLineStatus, log.Msg2, log.Msg3);
                            }
                            break;
                        case Common.LogAction.LogType.ModifyLineMode:
                            {
                                strHead = string.Format("{0} {1}:{2}", Common.Resource.Resource.ModifyLineMode, log.Msg2, log.Msg3);
                            }
                            break;
                        case Common.LogAction.LogType.UserSaveStepFile:
                            {
                                strHead = string.Format("{0} {1}", Common.Resource.Resource.UserSaveStepFile, log.Msg1);
                            }
                            break;
                        case Common.LogAction.LogType.UserLogin:
                            {
                                // Login and logout texts put the user field into a localized
                                // template instead of using any message field.
                                strHead = string.Format(String.Format(Common.Resource.Resource1.UserLoginWithName, log.User));
                            }
                            break;
                        case Common.LogAction.LogType.UserLogOut:
                            {
                                strHead = string.Format(String.Format(Common.Resource.Resource1.UserLogOutWithName, log.User));
                            }
                            break;
                        case Common.LogAction.LogType.ResetBarcode:
                            {
                                strHead = string.Format("{0}", Common.Resource.Resource.resetBarcode);
                            }
                            break;
                        case Common.LogAction.LogType.ResetSvrConfig:
                            {
                                strHead = string.Format("{0}", Common.Resource.Resource.ResetSvrConfig);
                            }
                            break;
                        case Common.LogAction.LogType.resetConfig:
                            {
                                strHead = string.Format("{0}", Common.Resource.Resource.resetConfig);
                            }
                            break;
                        case Common.LogAction.LogType.resetAutoLineConfig:
                            {
                                strHead = string.Format("{0}", Common.Resource.Resource.resetAutoLineConfig);
                            }
                            break;
                        default:
                            {
                                strHead = string.Format("{0}:{1}", Common.Resource.Resource.undefine, (int)log.LogType);
                            }
                            break;
                    }

                    return strHead;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());

                return strHead;
            }
        }
        /// <summary>
        /// Reads the whole file before touching the list view. FileShare.ReadWrite lets the read
        /// proceed while another writer keeps the file open, and Encoding.Default decodes it with
        /// the system's ANSI code page. Lines are added last to first so the newest entry is on
        /// top. The index argument numbers the rows and continues across calls. Only IO errors are
        /// caught and logged here.
        /// </summary>
        private void AddLocalLog(string strFilePath, ref int index)
        {
            if (!File.Exists(strFilePath))
            {
                return;
            }
            try
            {
                StreamReader file = new StreamReader(new System.IO.FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Default);
                string nextLine = file.ReadLine();
                List<string> listLogMsg = new List<string>();
                while (nextLine != null)
                {
                    listLogMsg.Add(nextLine);
                    nextLine = file.ReadLine();
                }
                file.Close();

                // Suspends redrawing while many rows are added and repaints once at EndUpdate.
                listViewLocal.BeginUpdate();
                for (int i = (listLogMsg.Count - 1); i >= 0; --i)
                {
                    LogActionParam log = new LogActionParam(listLogMsg[i]);
                    ListViewItem lvi = new ListViewItem(new string[] {
                        index.ToString(),           
                        log.Time, 
                        log.User, 
                        GetLocalMsg(log)
                    });

                    // The row and the parsed entry are appended together; the double-click handler
                    // finds the entry by row index.
                    listViewLocal.Items.Add(lvi);
                    _listLocalLog.Add(log);
                    index++;
                }
                listViewLocal.EndUpdate();
            }
            catch (IOException ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// The split button's face repeats the last range chosen from its menu. That range is
        /// identified by comparing its caption with each sub-item caption; if none matches, nothing
        /// happens.
        /// </summary>
        private void btnShowLogWeek_Click(object sender, EventArgs e)
        {
            if( btnShowLogWeek.Text == btnSubShowLogWeek.Text )
            {
                btnSubShowLogWeek_Click(sender, e);
            }
            else if( btnShowLogWeek.Text == btnSubShowLogMonth.Text)
            {
                btnSubShowLogMonth_Click(sender, e);
            }
            else if( btnShowLogWeek.Text == btnSubShowLogRange.Text )
            {
                btnSubShowLogRange_Click(sender, e);
            }
        }
        /// <summary>
        /// From midnight seven days back to 23:59:59 today. For example, on day 10 of a month this
        /// covers files created after day 3 at 00:00:00 and before day 10 at 23:59:59. Both bounds
        /// are exclusive in AddLocalLogRange.
        /// </summary>
        private void btnSubShowLogWeek_Click(object sender, EventArgs e)
        {
            btnShowLogWeek.Text = btnSubShowLogWeek.Text;
            DateTime startTime = new DateTime(DateTime.Now.AddDays( -7 ).Year, DateTime.Now.AddDays( -7 ).Month, DateTime.Now.AddDays( -7).Day, 0, 0, 0);
            DateTime endTime = new DateTime( DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            AddLocalLogRange(startTime, endTime);
        }
        /// <summary>
        /// AddMonths clamps to the last day of a shorter month. Run on the 31st after a 30-day
        /// month, it starts on the 30th of that month at 00:00:00.
        /// </summary>
        private void btnSubShowLogMonth_Click(object sender, EventArgs e)
        {
            btnShowLogWeek.Text = btnSubShowLogMonth.Text;
            DateTime startTime = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, DateTime.Now.AddMonths(-1).Day, 0, 0, 0);
            DateTime endTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            AddLocalLogRange(startTime, endTime);
        }
        /// <summary>
        /// The caption switches to the range item before the dialog opens, so a cancelled dialog
        /// still changes what the main button repeats. The list changes only when the dialog
        /// returns Yes. The chosen days are widened to whole days.
        /// </summary>
        private void btnSubShowLogRange_Click(object sender, EventArgs e)
        {
            btnShowLogWeek.Text = btnSubShowLogRange.Text;
            TimeRange fm = new TimeRange();
            if (fm.ShowDialog(this) == DialogResult.Yes)
            {
                DateTime startTime = new DateTime(fm.DateTimeFrom().Year, fm.DateTimeFrom().Month, fm.DateTimeFrom().Day, 0, 0, 0);
                DateTime endTime = new DateTime(fm.DateTimeTo().Year, fm.DateTimeTo().Month, fm.DateTimeTo().Day, 23, 59, 59);

                AddLocalLogRange(startTime, endTime);
            }
        }
        /// <summary>
        /// Finds the row under the pointer and opens a read-only detail window that depends on the
        /// entry's log type. Clicks outside a row, or on a row without a parsed entry, do nothing.
        /// </summary>
        private void listViewLocal_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo hitInfo = listViewLocal.HitTest(e.X, e.Y);
            if (hitInfo.Item == null)
            {
                return;
            }

            ListViewItem.ListViewSubItem subItem = hitInfo.SubItem;
            if (_listLocalLog.Count <= hitInfo.Item.Index)
            {
                return;
            }
            LogActionParam curLog = _listLocalLog[hitInfo.Item.Index];
            // These types store a space-separated channel list in Msg2. It is shown in
            // ViewLogChlInfo with a tip built from Msg3, or from Msg1 for virtual map changes.
            if (curLog.LogType == Common.LogAction.LogType.oldStop || curLog.LogType == Common.LogAction.LogType.oldStart ||
                curLog.LogType == Common.LogAction.LogType.oldJump || curLog.LogType == Common.LogAction.LogType.oldReset ||
                curLog.LogType == Common.LogAction.LogType.singleStart ||
                curLog.LogType == Common.LogAction.LogType.singleStop || curLog.LogType == Common.LogAction.LogType.allStart || curLog.LogType == Common.LogAction.LogType.startFloor ||
                curLog.LogType == Common.LogAction.LogType.setParal || curLog.LogType == Common.LogAction.LogType.freeParal || curLog.LogType == Common.LogAction.LogType.setTempBox ||
                curLog.LogType == Common.LogAction.LogType.Continue || curLog.LogType == Common.LogAction.LogType.NegativePressureContinue || curLog.LogType == Common.LogAction.LogType.jumpStep ||
                curLog.LogType == Common.LogAction.LogType.JumpToNext || curLog.LogType == Common.LogAction.LogType.CycleStart ||
                curLog.LogType == Common.LogAction.LogType.resetStep || curLog.LogType == Common.LogAction.LogType.FreeAlarm ||
                curLog.LogType == Common.LogAction.LogType.ClearFlag || curLog.LogType == Common.LogAction.LogType.delHisData ||
                curLog.LogType == Common.LogAction.LogType.AddVirMap || curLog.LogType == Common.LogAction.LogType.freeVirMap ||
                curLog.LogType == Common.LogAction.LogType.ResetBarcode)
            {
                Form fm = new RigthMenuView.ViewLogChlInfo();
                List<Common.Channel> listChl = SplitChls(curLog.Msg2);
                (fm as RigthMenuView.ViewLogChlInfo).ListChl = listChl;
                (fm as RigthMenuView.ViewLogChlInfo).LogType = curLog.LogType;
                // Start-type entries show the start step, jump-type entries the target step and
                // reset-type entries the reset step, each taken from Msg3. Other types in this
                // group open the window without a tip.
                if (curLog.LogType == Common.LogAction.LogType.oldStart || curLog.LogType == Common.LogAction.LogType.singleStart || curLog.LogType == Common.LogAction.LogType.startFloor
                    || curLog.LogType == Common.LogAction.LogType.allStart)
                {
                    (fm as RigthMenuView.ViewLogChlInfo).Tip = string.Format("{0}:{1}", Common.Resource.Resource.startStep, curLog.Msg3);
                }
                else if (curLog.LogType == Common.LogAction.LogType.oldJump || curLog.LogType == Common.LogAction.LogType.jumpStep || curLog.LogType == Common.LogAction.LogType.JumpToNext
                    || curLog.LogType == Common.LogAction.LogType.CycleStart)
                {
                    (fm as RigthMenuView.ViewLogChlInfo).Tip = string.Format("{0}:{1}", Common.Resource.Resource.jumpStep, curLog.Msg3);
                }
                else if (curLog.LogType == Common.LogAction.LogType.oldReset || curLog.LogType == Common.LogAction.LogType.resetStep)
                {
                    (fm as RigthMenuView.ViewLogChlInfo).Tip = string.Format("{0}:{1}", Common.Resource.Resource.resetStep, curLog.Msg3);
                }
                else if (curLog.LogType == Common.LogAction.LogType.AddVirMap || curLog.LogType == Common.LogAction.LogType.freeVirMap)
                {
                    (fm as RigthMenuView.ViewLogChlInfo).Tip = string.Format("{0}:{1}", Common.Resource.Resource.devID, curLog.Msg1);
                }
                fm.ShowDialog();
            }
            else if (curLog.LogType == Common.LogAction.LogType.oldMove || curLog.LogType == Common.LogAction.LogType.oldCopy ||
                curLog.LogType == Common.LogAction.LogType.oldSetMap ||
                curLog.LogType == Common.LogAction.LogType.move || curLog.LogType == Common.LogAction.LogType.ChlCopy ||
                curLog.LogType == Common.LogAction.LogType.SetMap || curLog.LogType == Common.LogAction.LogType.setVirMap)
            {
                List<Common.Channel> listChlFrom = SplitChlMap(curLog.Msg2);
                List<Common.Channel> listChlTo = SplitChlMap(curLog.Msg3);

                Form fm = new RigthMenuView.ViewLogChlInfoMapChg();
                (fm as RigthMenuView.ViewLogChlInfoMapChg).ListChl1 = listChlFrom;
                (fm as RigthMenuView.ViewLogChlInfoMapChg).ListChl2 = listChlTo;
                (fm as RigthMenuView.ViewLogChlInfoMapChg).LogType = curLog.LogType;
                (fm as RigthMenuView.ViewLogChlInfoMapChg).Msg = curLog.Msg1;
                // A move is described as including auxiliary channels when the first source
                // channel has at least one auxiliary channel attached.
                if (curLog.LogType == Common.LogAction.LogType.oldMove || curLog.LogType == Common.LogAction.LogType.move)
                {
                    if (((RigthMenuView.ViewLogChlInfoMapChg)fm).ListChl1.Count > 0 && ((RigthMenuView.ViewLogChlInfoMapChg)fm).ListChl1[0].ListAuxChl.Count > 0)
                    {
                        (fm as RigthMenuView.ViewLogChlInfoMapChg).Tip = Common.Resource.Resource.moveAux;
                    }
                    else
                    {
                        (fm as RigthMenuView.ViewLogChlInfoMapChg).Tip = Common.Resource.Resource.notMoveAux;
                    }
                }
                else if (curLog.LogType == Common.LogAction.LogType.setVirMap)
                {
                    // The tip shows the real device type of the first source channel, or of the
                    // first target channel when the source list is empty. With both lists empty no
                    // tip is set.
                    if (((RigthMenuView.ViewLogChlInfoMapChg)fm).ListChl1.Count > 0)
                    {
                        (fm as RigthMenuView.ViewLogChlInfoMapChg).Tip = string.Format("{0}:{1}", Common.Resource.Resource.realDevType, ((RigthMenuView.ViewLogChlInfoMapChg)fm).ListChl1[0].DevType);
                    }
                    else if (((RigthMenuView.ViewLogChlInfoMapChg)fm).ListChl2.Count > 0)
                    {
                        (fm as RigthMenuView.ViewLogChlInfoMapChg).Tip = string.Format("{0}:{1}", Common.Resource.Resource.realDevType, ((RigthMenuView.ViewLogChlInfoMapChg)fm).ListChl2[0].DevType);
                    }
                }
                fm.ShowDialog();
            }
            else if (curLog.LogType == Common.LogAction.LogType.ResetSvrConfig)
            {
                // Msg1 holds the server configuration that was reset. It is shown in a SvrConfig
                // window with editing disabled.
                BTS.DevTree.SvrConfig fm = new BTS.DevTree.SvrConfig(null, null);
                fm.EnableEdit = false;
                fm.ConfigSource = curLog.Msg1;
                fm.ShowDialog();
            }
            else if (curLog.LogType == Common.LogAction.LogType.resetConfig)
            {
                // Msg1 holds the change record as JSON. A null result from the deserializer means
                // there is nothing to show, so no window opens.
                Common.SysSet.SysSetChangeInfo sscInfo = JsonConvert.DeserializeObject(curLog.Msg1, typeof(Common.SysSet.SysSetChangeInfo)) as Common.SysSet.SysSetChangeInfo;
                if (sscInfo == null)
                {
                    return;
                }
                RigthMenuView.SysSetChangeinfoWnd fm = new RigthMenuView.SysSetChangeinfoWnd();
                fm.sscInfo = sscInfo;
                fm.ShowDialog();
            }
            else if (curLog.LogType == Common.LogAction.LogType.resetAutoLineConfig)
            {
                // Msg1 stores ini text with "%%%%" in place of each line break. It is restored and
                // written to a file named by a new GUID in the program folder so the ini loader
                // can read it. Only when the start mode is not plus is the file loaded, deleted
                // and shown in a read-only window, which the using block disposes.
                string strFilePath = Common.BTS.ExePath() + "\\" + Guid.NewGuid().ToString() + ".ini";
                string strTxt = curLog.Msg1.Replace("%%%%", "\r\n");
                System.IO.File.WriteAllText(strFilePath, strTxt);
                if (Common.SystemSet.IsPlus(_sysConfig.sysSet.StartModee) == false)
                {
                    AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfigByIni(strFilePath);
                    System.IO.File.Delete(strFilePath);
                    using ( PiefConfigWnd fm = new PiefConfigWnd() )
                    {
                        fm.ClientBts = client;
                        fm.SysConfig = autoLineSysConfig;
                        fm.SysConfigParam = _sysConfig;
                        fm.EnableEdit = false;
                        fm.ShowDialog();
                    }
                }
            }
            else if (curLog.LogType == Common.LogAction.LogType.saveAtlPrt)
            {
                // Msg1 holds a step change record as JSON. Deserialization errors are logged
                // instead of reaching the UI.
                try
                {
                    Common.StepChangeInfo stepChangeInfo = JsonConvert.DeserializeObject(curLog.Msg1, typeof(Common.StepChangeInfo)) as Common.StepChangeInfo;
                    if (stepChangeInfo == null)
                    {
                        return;
                    }
                    RigthMenuView.TelletiaPrtChangeInfoWnd fm = new RigthMenuView.TelletiaPrtChangeInfoWnd();
                    fm.stepChangeInfo = stepChangeInfo;
                    fm.ShowDialog();
                }
                catch (System.Exception ex)
                {
                    Common.LogFile.LogErr(ex.ToString());
                }
            }
        }
        /// <summary>
        /// Parses tokens such as "3-12-1-5-200-ABC" into channels: type 3, device 12, unit 1,
        /// channel 5, the fifth field 200 stored as both RealChlID and TestID, and an optional
        /// sixth field as barcode. Tokens with fewer than five fields, or any field that fails to
        /// parse, are skipped. The casts keep only the low bits, so a device field of 70000 becomes
        /// 4464.
        /// </summary>
        private List<Common.Channel> SplitChls(string str)
        {
            List<Common.Channel> listCh = new List<Common.Channel>();
            string[] atrrs = str.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in atrrs)
            {
                if (String.IsNullOrWhiteSpace(s))
                {
                    continue;
                }
                string[] p = s.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                if (p.Count() >= 5)
                {
                    Common.Channel ch = new Common.Channel();
                    Int64 n64 = 0;
                    if (Int64.TryParse(p[0], out n64))
                    {
                        ch.DevType = (Common.DevType.type)n64;
                        if (Int64.TryParse(p[1], out n64))
                        {
                            ch.DevID = (ushort)n64;
                            if (Int64.TryParse(p[2], out n64))
                            {
                                ch.UnitID = (byte)n64;
                                if (Int64.TryParse(p[3], out n64))
                                {
                                    ch.ChlID = (int)n64;
                                    if (Int64.TryParse(p[4], out n64))
                                    {
                                        ch.RealChlID = (byte)n64;
                                        ch.TestID = (uint)n64;
                                        if (p.Count() >= 6)
                                        {
                                            ch.Barcode = p[5];
                                        }
                                        listCh.Add(ch);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return listCh;
        }
        /// <summary>
        /// Parses seven-field tokens "type-device-unit-channel-real-aux-auxType". An aux field of 0
        /// makes a main channel; a non-zero aux field adds an auxiliary channel to the main channel
        /// with the same key seen earlier in the string. Unlike SplitChls, out-of-range numbers
        /// fail their TryParse and the token is dropped.
        /// </summary>
        private List<Common.Channel> SplitChlMap(string str)
        {
            List<Common.Channel> listCh = new List<Common.Channel>();
            Dictionary<UInt32, Common.Channel> dic = new Dictionary<UInt32, Common.Channel>();
            string[] atrrs = str.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in atrrs)
            {
                if (String.IsNullOrWhiteSpace(s))
                {
                    continue;
                }
                string[] p = s.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                if (p.Count() >= 7)
                {
                    byte btDevType = 0;
                    if (byte.TryParse(p[0], out btDevType))
                    {
                        ushort sDevID = 0;
                        if (ushort.TryParse(p[1], out sDevID))
                        {
                            byte btUnitID = 0;
                            if (byte.TryParse(p[2], out btUnitID))
                            {
                                int dwChlID = 0;
                                if (Int32.TryParse(p[3], out dwChlID))
                                {
                                    byte btRealChlID = 0;
                                    if (byte.TryParse(p[4], out btRealChlID))
                                    {
                                        byte btAuxID = 0;
                                        if (byte.TryParse(p[5], out btAuxID))
                                        {
                                            byte AuxChlType = 0;
                                            if (byte.TryParse(p[6], out AuxChlType))
                                            {
                                                // The key combines only unit and channel, so
                                                // channels of different devices with equal unit and
                                                // channel numbers share one entry. A repeated main
                                                // channel replaces the earlier one and its auxiliary
                                                // list.
                                                UInt32 nKey = Common.ValueValidate.MakeUint32(btUnitID, (ushort)dwChlID);
                                                Common.ChlBase ch = null;
                                                if (btAuxID > 0)
                                                {
                                                    ch = new Common.AuxChl();
                                                    if (dic.ContainsKey(nKey))
                                                    {
                                                        dic[nKey].ListAuxChl.Add(ch as Common.AuxChl);
                                                        (ch as Common.AuxChl).AuxID = btAuxID;
                                                        (ch as Common.AuxChl).ChlType = (Common.ChlType.type)AuxChlType;
                                                    }
                                                    else
                                                    {
                                                        // An auxiliary token whose main channel has not
                                                        // appeared yet is dropped. For example,
                                                        // "1-2-3-4-4-1-5" alone yields nothing, but after
                                                        // "1-2-3-4-4-0-0" it adds AuxID 1 with channel type
                                                        // 5 to that channel.
                                                        continue;
                                                    }
                                                }
                                                else
                                                {
                                                    ch = new Common.Channel();
                                                    dic[nKey] = ch as Common.Channel;
                                                }
                                                ch.DevType = (Common.DevType.type)btDevType;
                                                ch.DevID = sDevID;
                                                ch.UnitID = btUnitID;
                                                ch.ChlID = dwChlID;
                                                ch.RealChlID = btRealChlID;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            foreach (var chl in dic)
            {
                listCh.Add(chl.Value);
            }
            return listCh;
        }
        /// <summary>
        /// Called before the form loads. It fills the device, unit and channel boxes so InitDevLog
        /// finds a device ID and starts a live query for that channel immediately.
        /// </summary>
        public void SetSelChlID(Common.DevType.type t, UInt16 sDevID, byte btUnitID, int nChlID)
        {
            _devtype = t;
            txtDevID.Text = sDevID.ToString();
            txtUnitID.Text = btUnitID.ToString();
            txtChlID.Text = nChlID.ToString();
        }
        /// <summary>
        /// Seeds the device tab. The From picker starts seven days back, while the To picker keeps
        /// the value it had when it was created. The combo boxes are filled, and an automatic live
        /// query starts when a device ID is already present. Errors are logged and leave the tab
        /// partly initialised.
        /// </summary>
        private void InitDevLog()
        {
            try
            {
                dateTimePickerFrom.Value = DateTime.Now.AddDays(-7);

                // 初始化通道类型
                foreach (Common.DevType.type t in Common.DevType.HisSearchDevType)
                {
                    comboBoxDevType.Items.Add(Common.DevType.Text(t));
                }
                // Selects the preset type by its caption, so this works only when _devtype is
                // among the searchable types listed above.
                comboBoxDevType.Text = Common.DevType.Text(_devtype);

                // 初始化日志等级
                comboBoxLogRank.Items.Add(Common.Resource.Resource.displayAll);
                comboBoxLogRank.Items.Add(Common.Resource.Resource.tip);
                comboBoxLogRank.Items.Add(Common.Resource.Resource.warning);
                comboBoxLogRank.Items.Add(Common.Resource.Resource.error);
                comboBoxLogRank.Text = Common.Resource.Resource.displayAll;
                // Checking the box here also runs its handler, which disables both date pickers.
                // The query then reads live tables without a time window.
                if (!String.IsNullOrWhiteSpace(txtDevID.Text))
                {
                    checkBoxOnTime.Checked = true;
                    QueryInfo queryCnd = new QueryInfo();
                    queryCnd.strDevType = comboBoxDevType.Text;
                    queryCnd.strLogRank = comboBoxLogRank.Text;
                    queryCnd.strDevID = txtDevID.Text;
                    queryCnd.strUnit = txtUnitID.Text;
                    queryCnd.strchl = txtChlID.Text;
                    ShowProgress(false);
                    thTimingPush = new Thread(SelectDevLog);
                    thTimingPush.IsBackground = true;
                    thTimingPush.Start(queryCnd);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Only the text box changes; the device type and other filters are left as they are.
        /// </summary>
        public void SetDevID(String strDevID)
        {
            txtDevID.Text = strDevID;
        }
        public void SetChlID(String strChlID)
        {
            txtChlID.Text = strChlID;
        }

        #region 日志查询
        /// <summary>
        /// Snapshots the filters, shows the running spinner and empties the virtual list before
        /// starting the worker. If the previous worker is still alive, no new thread starts; the
        /// spinner stays until that earlier query ends and calls UpdateListView.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                QueryInfo queryCnd = new QueryInfo();
                queryCnd.strDevType = comboBoxDevType.Text;
                queryCnd.strLogRank = comboBoxLogRank.Text;
                queryCnd.strDevID = txtDevID.Text;
                queryCnd.strUnit = txtUnitID.Text;
                queryCnd.strchl = txtChlID.Text;
                ShowProgress(false);
                listViewDev.VirtualListSize = 0;

                if (thTimingPush == null || thTimingPush.IsAlive == false)
                {
                    thTimingPush = new Thread(SelectDevLog);
                    thTimingPush.IsBackground = true;
                    thTimingPush.Start(queryCnd);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Worker entry point. It chooses one of three sources, optionally adds logs from channels
        /// the test was moved from, attaches barcodes, sorts, hands the list to the UI thread and
        /// finally decodes SMBUS descriptions. Any exception is logged, and the list is then not
        /// updated.
        /// </summary>
        private void SelectDevLog(object obj)
        {
            try
            {
                QueryInfo queryCnd = obj as QueryInfo;
                byte btDevType = (byte)Common.DevType.TextToType(queryCnd.strDevType);
                List<DevLogItem> dtListUpdate = new List<DevLogItem>();
                List<DevLogItem> dtListMerge = new List<DevLogItem>();
                Common.Version.ServerVersion version = Common.MySql.GetSvrVersion(_currSvrIP, false);
                // Reading the NDC files directly applies only to live mode on a server of version
                // 8.0.0 or later at the local loopback address.
                if (checkBoxOnTime.Checked && version >= Common.Version.ServerVersion.Ver8_0_0 && _currSvrIP == "127.0.0.1")
                {
                    dtListMerge = GetLocalLog800(queryCnd, btDevType, dtListUpdate);
                }
                else if (btDevType >= 27)
                {
                    // Types 27 and above read the log_mid85 table. No time-range condition is
                    // added on this path.
                    string strSelect = "select * from log_mid85 where ";
                    if (!String.IsNullOrWhiteSpace(txtDevID.Text))
                    {
                        UInt16 devID = 0;
                        UInt16.TryParse(txtDevID.Text, out devID);
                        strSelect += " dev_uid = " + Common.ValueValidate.MakeDevUid(btDevType, devID);
                    }
                    else
                    {
                        // Without a device ID, the range is every device UID strictly between
                        // device 0 of this type and device 0 of the next type. The byte cast wraps
                        // type 255 + 1 to 0.
                        strSelect += " dev_uid > " + Common.ValueValidate.MakeDevUid(btDevType, 0) + " and dev_uid < " + Common.ValueValidate.MakeDevUid((byte)(btDevType + 1), 0);
                    }
                    if (!String.IsNullOrWhiteSpace(queryCnd.strUnit) && !String.IsNullOrWhiteSpace(queryCnd.strchl))
                    {
                        // These types number channels across the device, eight per unit. Unit 2,
                        // channel 5 becomes chl_id (2 - 1) * 8 + 5 = 13, matching what
                        // ChlIDDisplay and UnitIDDisplay show.
                        strSelect += " and chl_id = " + ((int.Parse(queryCnd.strUnit) - 1) * 8 + int.Parse(queryCnd.strchl));
                    }
                    else if (!String.IsNullOrWhiteSpace(queryCnd.strUnit))
                    {
                        // ToSqlNumber turns non-numeric text into NULL, and a comparison with NULL
                        // matches no rows, so such a filter returns nothing.
                        strSelect += " and ROUND(((chl_id - 1) / 8) + 1, 0) = " + ToSqlNumber(queryCnd.strUnit);
                    }
                    else if (!String.IsNullOrWhiteSpace(queryCnd.strchl))
                    {
                        // Selects a channel position inside every unit. Channel 5 matches chl_id
                        // 5, 13, 21 and so on.
                        strSelect += " and (((chl_id - 1) % 8) + 1) = " + ToSqlNumber(queryCnd.strchl);
                    }
                    // The level filter is applied in code after the query. Codes absent from the
                    // plus dictionary count as invalid, so they appear only when all levels are
                    // shown.
                    Common.DevLogItem.LogLeaver logLeaver = GetLogLeaver(queryCnd.strLogRank);
                    DataView dtView = Common.MySqlHelper.Execute(_currSvrIP, strSelect);
                    for (int i = 0; i < dtView.Count; ++i)
                    {
                        UInt32 nLogCode = Common.Sql.ParseUInt32(dtView, i, "log_code");
                        Common.DevLogItem.LogLeaver eLogLeaver = Common.DevLogItem.LogLeaver.invalid;
                        if (Common.DevLog.GetInstance().DicLogsPlus.ContainsKey(nLogCode))
                        {
                            eLogLeaver = Common.DevLog.GetInstance().DicLogsPlus[nLogCode].LogLeaverr;
                        }
                        if (logLeaver != Common.DevLogItem.LogLeaver.invalid && logLeaver != eLogLeaver)
                        {
                            continue;
                        }
                        DevLogItem node = new DevLogItem();
                        UInt32 nDevUid = Common.Sql.ParseUInt32(dtView, i, "dev_uid");
                        node.DevType = Common.ValueValidate.GetDevTypeFromDevUid(nDevUid);
                        node.DevID = Common.ValueValidate.GetDevIDFromDevUid(nDevUid);
                        node.ChlID = Common.Sql.ParseInt32(dtView, i, "chl_id");
                        node.Time = Common.Sql.ParseDateTime(dtView, i, "test_atime");
                        node.LogCode = Common.Sql.ParseUInt32(dtView, i, "log_code");
                        node.Value1 = (float)Common.Sql.ParseUInt64(dtView, i, "value1");
                        node.Value2 = (float)Common.Sql.ParseUInt64(dtView, i, "value2");
                        node.Value3 = (float)Common.Sql.ParseUInt64(dtView, i, "value3");
                        node.Value4 = (float)Common.Sql.ParseUInt64(dtView, i, "value4");
                        node.Value5 = (float)Common.Sql.ParseUInt64(dtView, i, "value5");
                        // log_seq_id becomes LogIndex, which the final sort uses in descending
                        // order.
                        node.LogIndex = Common.Sql.ParseUInt32(dtView, i, "log_seq_id");
                        dtListMerge.Add(node);
                    }
                }
                else
                {
                    if (checkBoxOnTime.Checked || version < Common.Version.ServerVersion.Ver8_0_0)
                    {
                        dtListMerge = GetDevLog(queryCnd, btDevType);
                    }
                    else
                    {
                        dtListMerge = GetDevLog800(queryCnd, btDevType);
                    }
                }
                // Earlier moved-channel logs are added only when device, unit and channel are all
                // filled in, because GetParalLog needs one exact channel to follow.
                if (!String.IsNullOrWhiteSpace(txtDevID.Text)
                    && !String.IsNullOrWhiteSpace(txtUnitID.Text) && !String.IsNullOrWhiteSpace(txtChlID.Text))
                {
                    GetParalLog(dtListMerge, queryCnd);
                }

                GetBarcode(dtListMerge);

                // The full ordering runs first. LINQ's OrderBy is stable, so the second sort by
                // Time alone keeps that ordering among entries with equal times.
                dtListUpdate = dtListMerge.OrderBy(table => table.DevType).ThenBy(table => table.DevID).ThenBy(table => table.UnitID).ThenBy(table => table.ChlID).ThenByDescending(table => table.LogIndex).ThenBy(table => table.SeqID).ThenBy(table => table.Index).ThenBy(table => table.Time).ToList();
                OnEndSelect(dtListUpdate.OrderBy(table => table.Time).ToList());

                // 获取SMBUS描述
                GetLogSmbus();
            }
            catch (ThreadAbortException ex)
            {
                Common.LogFile.LogErr("ThreadAbort()" + ex.ToString());
            }
            catch (Exception ex)
            {

                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Live mode reads the current log_mid table and history mode the h_log_mid table. Callers
        /// use this path for live queries and for servers older than 8.0.0.
        /// </summary>
        private List<DevLogItem> GetDevLog(QueryInfo queryCnd, byte btDevType)
        {
            List<DevLogItem> dtListDevLog = new List<DevLogItem>();
            try
            {
                if (checkBoxOnTime.Checked == false)
                {
                    dtListDevLog = GetSingleTableLog(queryCnd, btDevType, "h_log_mid");
                }
                else
                {
                    dtListDevLog = GetSingleTableLog(queryCnd, btDevType, "log_mid");
                }
                return dtListDevLog;
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr("GetDevLog()" + ex.ToString());
            }
            return dtListDevLog;
        }
        /// <summary>
        /// History tables on servers of version 8.0.0 and later are split by date. Each table name
        /// suffix starts with a yyyyMMdd date. Tables are visited in the order GetAllTableName
        /// returns them. The first one whose date is earlier than StartTime is still queried, and
        /// then the loop ends.
        /// </summary>
        private List<DevLogItem> GetDevLog800(QueryInfo queryCnd, byte btDevType)
        {
            List<DevLogItem> dtListDevLog = new List<DevLogItem>();
            try
            {
                bool nextTable = true;
                List<string> listTableName = new List<string>();
                List<string> listAllTableName = Common.MySql.GetAllTableName(_currSvrIP);
                foreach (var strDateTime in listAllTableName)
                {
                    if (nextTable == false)
                    {
                        break;
                    }
                    if (StartTime != DateTime.MinValue && !String.IsNullOrWhiteSpace(strDateTime) && checkBoxOnTime.Checked == false)
                    {
                        int year = int.Parse(strDateTime.Substring(0, 4));
                        int month = int.Parse(strDateTime.Substring(4, 2));
                        int day = int.Parse(strDateTime.Substring(6, 2));
                        // The table date is midnight, so a table dated on StartTime's own day
                        // compares as negative whenever StartTime is after midnight. For example,
                        // with StartTime at 08:00 that day's table gives -8 hours; it is queried
                        // and is the last one read.
                        TimeSpan ts = new DateTime(year, month, day) - StartTime;
                        if (ts.TotalDays < 0)
                        {
                            nextTable = false;
                        }
                    }
                    dtListDevLog.AddRange(GetSingleTableLog(queryCnd, btDevType, "h_log_mid" + strDateTime));
                }
                return dtListDevLog;
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr("GetDevLog()" + ex.ToString());
            }
            return dtListDevLog;
        }
        /// <summary>
        /// Builds one SELECT for a single log table. It filters by device UID, optional unit and
        /// channel and, outside live mode, the picker time window. The GROUP BY folds rows that
        /// agree on device, unit, channel, test, sequence, time and log code into one row. Only the
        /// first level of the query is caught: any error is logged and an empty list is returned.
        /// </summary>
        private List<DevLogItem> GetSingleTableLog(QueryInfo queryCnd, byte btDevType, string strTableName)
        {
            List<DevLogItem> dtListDevLog = new List<DevLogItem>();
            try
            {
                UInt16 devID = 0;
                string strSelect = string.Empty;

                UInt16.TryParse(queryCnd.strDevID, out devID);
                Common.DevLogItem.LogLeaver logLeaver = GetLogLeaver(queryCnd.strLogRank);

                strSelect = "select * from " + strTableName + " where ";
                if (!String.IsNullOrWhiteSpace(txtDevID.Text))
                {
                    strSelect += " dev_uid = " + Common.ValueValidate.MakeDevUid(btDevType, devID);
                }
                else
                {
                    strSelect += " dev_uid > " + Common.ValueValidate.MakeDevUid(btDevType, 0) + " and dev_uid < " + Common.ValueValidate.MakeDevUid((byte)(btDevType + 1), 0);
                }
                if (!String.IsNullOrWhiteSpace(queryCnd.strUnit))
                {
                    strSelect += " and unit_id = " + ToSqlNumber(queryCnd.strUnit);
                }
                if (!String.IsNullOrWhiteSpace(queryCnd.strchl))
                {
                    strSelect += " and chl_id = " + ToSqlNumber(queryCnd.strchl);
                }
                if (checkBoxOnTime.Checked == false)
                {
                    // The WHERE clause is already non-empty here, so each call adds " and
                    // test_atime >= '…'" or " and test_atime <= '…'".
                    AddSqlCndTime(ref strSelect, StartTime, "test_atime", " >= ");
                    AddSqlCndTime(ref strSelect, EndTime, "test_atime", " <= ");
                }
                
                strSelect += " group by dev_uid,unit_id,chl_id,test_id,seq_id,test_atime,test_ir";
                strSelect += " ORDER BY test_atime ASC,dev_uid ASC,unit_id ASC,chl_id ASC,step_id ASC";
                DataView dtView = Common.MySqlHelper.Execute(_currSvrIP, strSelect);
                for (int i = 0; i < dtView.Count; ++i)
                {
                    UInt32 nDevUid = Common.Sql.ParseUInt32(dtView, i, "dev_uid");
                    UInt32 nLogCode = Common.Sql.ParseUInt32(dtView, i, "test_ir");
                    Common.DevLogItem.LogLeaver eLogLeaver = Common.DevLogItem.LogLeaver.invalid;
                    // The log code is stored in the test_ir column. Codes missing from DicLogs
                    // count as invalid, so they are dropped whenever a specific level is chosen.
                    if (Common.DevLog.GetInstance().DicLogs.ContainsKey(nLogCode))
                    {
                        eLogLeaver = Common.DevLog.GetInstance().DicLogs[nLogCode].LogLeaverr;
                    }
                    DevLogItem node = new DevLogItem();
                    if (logLeaver != Common.DevLogItem.LogLeaver.invalid && logLeaver != eLogLeaver )
                    {
                        continue;
                    }
                    node.DevType = Common.ValueValidate.GetDevTypeFromDevUid(nDevUid);
                    node.DevID = Common.ValueValidate.GetDevIDFromDevUid(nDevUid);
                    node.UnitID = Common.Sql.ParseByte(dtView, i, "unit_id");
                    node.ChlID = Common.Sql.ParseInt32(dtView, i, "chl_id");
                    node.Time = Common.Sql.ParseDateTime(dtView, i, "test_atime");
                    node.LogCode = Common.Sql.ParseUInt32(dtView, i, "test_ir");
                    node.CEng = Common.Sql.ParseUInt64(dtView, i, "test_engchg");
                    node.DEng = Common.Sql.ParseUInt64(dtView, i, "test_engdchg");
                    node.Volt = Common.Sql.ParseInt32(dtView, i, "test_vol");
                    node.Curr = Common.Sql.ParseInt32(dtView, i, "test_cur");
                    node.TestID = Common.Sql.ParseUInt32(dtView, i, "test_id");
                    node.CCap = Common.Sql.ParseUInt64(dtView, i, "test_capchg");
                    node.DCap = Common.Sql.ParseUInt64(dtView, i, "test_capdchg");
                    dtListDevLog.Add(node);
                }
                return dtListDevLog;
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr("GetDevLog()" + ex.ToString());
            }
            return dtListDevLog;
        }
        /// <summary>
        /// Lists every test row for the matching channels and reads each test's NDC file through
        /// GetNdcLog. Types 27 and above filter unit and channel through the eight-per-unit
        /// numbering, the others through unit_id and chl_id. No time filter applies. Errors are
        /// logged and whatever was collected so far is returned.
        /// </summary>
        private List<DevLogItem> GetLocalLog800(QueryInfo queryCnd, byte btDevType, List<DevLogItem> listBarcode)
        {
            List<DevLogItem> listLog = new List<DevLogItem>();
            try
            {
                string strSql = "select test_id,dev_uid,unit_id,chl_id,ndc_path from test where";
                if (!String.IsNullOrWhiteSpace(queryCnd.strDevID))
                {
                    strSql += " dev_uid = " + Common.ValueValidate.MakeDevUid(btDevType, int.Parse(queryCnd.strDevID));
                }
                else
                {
                    strSql += " dev_uid > " + Common.ValueValidate.MakeDevUid(btDevType, 0) + " and dev_uid < " + Common.ValueValidate.MakeDevUid((byte)(btDevType + 1), 0);
                }
                if (btDevType >= 27)
                {
                    if (!String.IsNullOrWhiteSpace(queryCnd.strUnit) && !String.IsNullOrWhiteSpace(queryCnd.strchl))
                    {
                        strSql += " and chl_id = " + ((int.Parse(queryCnd.strUnit) - 1) * 8 + int.Parse(queryCnd.strchl));
                    }
                    else if (!String.IsNullOrWhiteSpace(queryCnd.strUnit))
                    {
                        strSql += " and ROUND(((chl_id - 1) / 8) + 1, 0) = " + ToSqlNumber(queryCnd.strUnit);
                    }
                    else if (!String.IsNullOrWhiteSpace(queryCnd.strchl))
                    {
                        strSql += " and (((chl_id - 1) % 8) + 1) = " + ToSqlNumber(queryCnd.strchl);
                    }
                }
                else
                {
                    if (!String.IsNullOrWhiteSpace(queryCnd.strUnit))
                    {
                        strSql += " and unit_id = " + ToSqlNumber(queryCnd.strUnit);
                    }
                    if (!String.IsNullOrWhiteSpace(queryCnd.strchl))
                    {
                        strSql += " and chl_id = " + ToSqlNumber(queryCnd.strchl);
                    }
                }
                DataView dtView = Common.MySqlHelper.Execute(_currSvrIP, strSql);
                for (int i = 0; i < dtView.Count; ++i)
                {
                    UInt32 nTestID = Common.Sql.ParseUInt32(dtView, i, "test_id");
                    UInt32 nDevUid = Common.Sql.ParseUInt32(dtView, i, "dev_uid");
                    UInt16 nDevID = Common.ValueValidate.GetDevIDFromDevUid(nDevUid);
                    byte nUnitID = Common.Sql.ParseByte(dtView, i, "unit_id");
                    UInt16 nChlID = Common.Sql.ParseUInt16(dtView, i, "chl_id");
                    string strNdcPath = Common.Sql.ParseStr(dtView, i, "ndc_path");
                    listLog.AddRange(GetNdcLog(queryCnd, btDevType, nDevID, nUnitID, nChlID, nTestID, strNdcPath));
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr("GetLocalLog800 " + ex.ToString());
            }
            return listLog;
        }
        /// <summary>
        /// Always returns a plain integer or the word NULL. Surrounding spaces and a sign are
        /// accepted by long.TryParse, so " 7 " gives "7", while "abc" gives "NULL".
        /// </summary>
        private string ToSqlNumber(string str)
        {
            long nValue = 0;
            if (long.TryParse(str, out nValue))
            {
                return nValue.ToString();
            }
            return "NULL";
        }
        /// <summary>
        /// Reads the logs of one test from its main NDC file together with the files of every
        /// channel the test was moved from. All entries are then relabelled with the queried
        /// channel's identity and test ID. A missing or unopenable main file leaves only the
        /// moved-from entries.
        /// </summary>
        private List<DevLogItem> GetNdcLog(QueryInfo queryCnd, byte btDevType, UInt16 sDevID, byte btUnitID, UInt16 sChlID, UInt32 nTestID, string strNdcPath)
        {
            List<DevLogItem> listLog = new List<DevLogItem>();
            try
            {
                using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
                {
                    ndc.FilePathMain = strNdcPath;
                    Common.Channel chl = new Common.Channel() { DevType = (Common.DevType.type)btDevType, DevID = sDevID, UnitID = btUnitID, ChlID = sChlID,  TestID = nTestID };
                    // Each tuple pairs a source channel with a sequence offset. A source whose NDC
                    // path lookup returns blank is skipped.
                    List<Tuple<Common.Channel, UInt32>> listChl = Common.MySql.GetMoveChl(chl, chl.TestID);                    
                    foreach (var each in listChl)
                    {
                        var moveChl = each.Item1;
                        Common.Ndc.NdcFile moveNdc = new Common.Ndc.NdcFile();
                        moveNdc.FilePathMain = Common.MySql.GetNdcPath(moveChl.SvrIP, (byte)moveChl.DevType, (int)moveChl.DevID, (int)moveChl.UnitID, moveChl.ChlID, moveChl.TestID);
                        if (string.IsNullOrWhiteSpace(moveNdc.FilePathMain))
                        {
                            continue;
                        }
                        List<Common.AuxChl> listMoveAux = Common.MySql.GetAuxChls(moveChl.SvrIP, moveChl, (uint)moveChl.TestID);
                        ndc.ListMoveNdcFile.Add(new Tuple<Common.Ndc.NdcFile, UInt32, List<Common.AuxChl>>(moveNdc, each.Item2, listMoveAux));
                    }
                    // Shared by ref across every GetLogData call for this test, so Index keeps
                    // counting through the main file first and then each moved-from file.
                    UInt32 nSeqIDOffset = 0;
                    if (System.IO.File.Exists( ndc.FullFilePathMain) == true)
                    {
                        if (ndc.OpenFile(true) == true)
                        {
                            listLog = GetLogData(queryCnd, ndc, ref nSeqIDOffset);
                        } 
                    }

                    // 查转移后的日志记录：先获取出所有日志，再添加序号偏移，转移前的日志需要放在前面 
                    for (int moveIndex = ndc.ListMoveNdcFile.Count - 1; moveIndex >= 0; --moveIndex)
                    {
                        List<DevLogItem> moveLog = GetLogData(queryCnd, ndc.ListMoveNdcFile[moveIndex].Item1, ref nSeqIDOffset);
                        foreach (var log in listLog)
                        {
                            log.SeqID += ndc.ListMoveNdcFile[moveIndex].Item2;
                        }
                        listLog.InsertRange(0, moveLog);
                    }

                    foreach (var log in listLog)
                    {
                        log.DevType = btDevType;
                        log.DevID = sDevID;
                        log.UnitID = btUnitID;
                        log.ChlID = sChlID;
                        log.TestID = nTestID;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr("GetLocalLog800 " + ex.ToString());
            }
            return listLog;
        }
        /// <summary>
        /// Asks the NDC reader for parallel columns selected by axis type. Three columns are always
        /// present, plus either the plus-format values or the energy, voltage and current columns.
        /// Position i in every column describes the same log record. Records failing the level
        /// filter are skipped, but codes absent from the dictionary are kept at every level.
        /// </summary>
        private List<DevLogItem> GetLogData(QueryInfo queryCnd, Common.Ndc.NdcFile ndc, ref UInt32 index)
        {
            List<DevLogItem> result = new List<DevLogItem>();
            List<Common.Nda.Curve.CurveDatas> listCurveData = new List<Common.Nda.Curve.CurveDatas>();
            Common.Nda.Curve.CurveDatas lineLogCode = AddLine(listCurveData, Common.Nda.Curve.AxisType.DevLogCode);
            Common.Nda.Curve.CurveDatas lineSeqID = AddLine(listCurveData, Common.Nda.Curve.AxisType.SeqID);
            Common.Nda.Curve.CurveDatas lineTime = AddLine(listCurveData, Common.Nda.Curve.AxisType.TestTime);
            Common.Nda.Curve.CurveDatas lineCeng = null;
            Common.Nda.Curve.CurveDatas lineDeng = null;
            Common.Nda.Curve.CurveDatas lineVolt = null;
            Common.Nda.Curve.CurveDatas lineCurr = null;
            Common.Nda.Curve.CurveDatas lineValue1 = null;
            Common.Nda.Curve.CurveDatas lineValue2 = null;
            Common.Nda.Curve.CurveDatas lineValue3 = null;
            Common.Nda.Curve.CurveDatas lineValue4 = null;
            Common.Nda.Curve.CurveDatas lineValue5 = null;
            Common.Nda.Curve.CurveDatas lineIndex = null;
            if (Common.Ndc.NdcDefine.IsPlus(ndc.RealNdcVersion))
            {
                lineValue1 = AddLine(listCurveData, Common.Nda.Curve.AxisType.PlusLogValue1);
                lineValue2 = AddLine(listCurveData, Common.Nda.Curve.AxisType.PlusLogValue2);
                lineValue3 = AddLine(listCurveData, Common.Nda.Curve.AxisType.PlusLogValue3);
                lineValue4 = AddLine(listCurveData, Common.Nda.Curve.AxisType.PlusLogValue4);
                lineValue5 = AddLine(listCurveData, Common.Nda.Curve.AxisType.PlusLogValue5);
                lineIndex = AddLine(listCurveData, Common.Nda.Curve.AxisType.RecordLogIndex);
            }
            else
            {
                lineCeng = AddLine(listCurveData, Common.Nda.Curve.AxisType.RecordCEng);
                lineDeng = AddLine(listCurveData, Common.Nda.Curve.AxisType.RecordDEng);
                lineVolt = AddLine(listCurveData, Common.Nda.Curve.AxisType.RecordVolt);
                lineCurr = AddLine(listCurveData, Common.Nda.Curve.AxisType.RecordCurr);
                lineIndex = AddLine(listCurveData, Common.Nda.Curve.AxisType.RecordLogIndex);
            }
            

            ndc.GetAllLogDataEx(listCurveData);
            Common.DevLogItem.LogLeaver reqLogLeaver = GetLogLeaver(queryCnd.strLogRank);

            Int32 nCount = lineLogCode.ListData.Count;
            // The Unix epoch as local time; for example, in a UTC+8 zone it is 08:00 on that day.
            // Record times are seconds added to it.
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            for (int i = 0; i < nCount; ++i)
            {
                DevLogItem item = new DevLogItem();
                item.LogCode = Common.BTS.ToUInt32(lineLogCode.ListData[i]);
                item.SeqID = Common.BTS.ToUInt32(lineSeqID.ListData[i]);
                // The counter advances before the level filter, so skipped records still use up an
                // Index number.
                item.Index = index++;
                if (Common.Ndc.NdcDefine.IsPlus(ndc.RealNdcVersion))
                {
                    if (Common.DevLog.GetInstance().DicLogsPlus.ContainsKey(item.LogCode))
                    {
                        Common.DevLogItem.LogLeaver eLogLeaver = Common.DevLog.GetInstance().DicLogsPlus[item.LogCode].LogLeaverr;
                        if (reqLogLeaver != Common.DevLogItem.LogLeaver.invalid && reqLogLeaver != eLogLeaver)
                        {
                            continue;
                        }
                    }
                    DateTime dtValue = dtStart.AddSeconds(lineTime.ListData[i]);
                    // Plus files store their own time zone in hours. A reader in zone 8 opening a
                    // file from zone 9 adds -(8 - 9) = 1 hour.
                    dtValue = dtValue.AddHours(-(Common.ValueValidate.GetCurrTimeZone() - ndc.TimeZonee));
                    item.Time = dtValue;
                    item.Value1 = (float)lineValue1.ListData[i];
                    item.Value2 = (float)lineValue2.ListData[i];
                    item.Value3 = (float)lineValue3.ListData[i];
                    item.Value4 = (float)lineValue4.ListData[i];
                    item.Value5 = (float)lineValue5.ListData[i];
                    item.LogIndex = Common.BTS.ToUInt32(lineIndex.ListData[i]);
                    result.Add(item);
                }
                else
                {
                    if (Common.DevLog.GetInstance().DicLogs.ContainsKey(item.LogCode))
                    {
                        Common.DevLogItem.LogLeaver eLogLeaver = Common.DevLog.GetInstance().DicLogs[item.LogCode].LogLeaverr;
                        if (reqLogLeaver != Common.DevLogItem.LogLeaver.invalid && reqLogLeaver != eLogLeaver)
                        {
                            continue;
                        }
                    }
                    DateTime dtValue = dtStart.AddSeconds(lineTime.ListData[i]);
                    item.Time = dtValue;
                    item.CEng = Common.BTS.ToUInt64(lineCeng.ListData[i]);
                    item.DEng = Common.BTS.ToUInt64(lineDeng.ListData[i]);
                    item.Volt = (int)lineVolt.ListData[i];
                    item.Curr = (int)lineCurr.ListData[i];
                    item.LogIndex = Common.BTS.ToUInt32(lineIndex.ListData[i]);
                    result.Add(item);
                }
            }

            // Non-plus data can repeat a record. Entries sharing SeqID, Time and LogCode are
            // reduced to the first one, and the result is ordered by SeqID and then Time. Plus
            // results keep file order.
            if (!Common.Ndc.NdcDefine.IsPlus(ndc.RealNdcVersion))
            {
                List<DevLogItem> test = new List<DevLogItem>();
                var t0 = from table in result
                         group table by table.SeqID into newTable
                         select newTable;
                foreach (var table0 in t0)
                {
                    var t1 = from table in table0.ToList()
                             group table by table.Time into newTable1
                             select newTable1;
                    foreach (var table1 in t1)
                    {
                        var t2 = from table in table1.ToList()
                                 group table by table.LogCode into newTable2
                                 select newTable2;
                        foreach (var table2 in t2)
                        {
                            test.Add(table2.ToList()[0]);
                        }
                    }
                }
                result = (from table in test
                          orderby table.SeqID, table.Time
                          select table).ToList();
            }
            return result;
        }
        /// <summary>
        /// Registers an empty column for one axis type so GetAllLogDataEx fills it. The same object
        /// is returned so the caller can read its ListData afterwards.
        /// </summary>
        private Common.Nda.Curve.CurveDatas AddLine(List<Common.Nda.Curve.CurveDatas> listCurveData, Common.Nda.Curve.AxisType t)
        {
            Common.CurveLineParam curvelineLogCode = new Common.CurveLineParam();
            curvelineLogCode.AxisType = t;
            Common.Nda.Curve.CurveDatas lineLogCode = new Common.Nda.Curve.CurveDatas(curvelineLogCode);
            listCurveData.Add(lineLogCode);
            return lineLogCode;
        }
        private delegate void UpdateListDelegate(object listDevLog);
        /// <summary>
        /// Runs on the worker thread. When the form is already disposed or has no handle yet, the
        /// result is dropped. Invoke blocks until UpdateListView has finished, and an exception
        /// from a form closing in between is logged.
        /// </summary>
        private void OnEndSelect(List<DevLogItem> listDevLog)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    UpdateListDelegate ld = new UpdateListDelegate(UpdateListView);
                    this.Invoke(ld, new object[] { listDevLog });
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            
        }
        /// <summary>
        /// Setting the size to 0 first makes the virtual list drop its cached rows, so rows are
        /// requested again even when the new count equals the old one.
        /// </summary>
        private void UpdateListView(object listDevLog)
        {
            _listDevLog = (List<DevLogItem>)listDevLog;
            listViewDev.VirtualListSize = 0;
            listViewDev.VirtualListSize = _listDevLog.Count;
            HideProgress();
        }
        /// <summary>
        /// Groups entries by channel and test through GetKey, then fills BarCode from the server.
        /// Servers older than 8.0.0 use barcode_history. Newer ones first ask test_table which
        /// dated h_test table holds each test, then query every table found with the same set of
        /// keys. Failures are logged and leave barcodes unset.
        /// </summary>
        private void GetBarcode(List<DevLogItem> listLog)
        {
            try
            {
                // 按测试ID和通道号分组
                var testIDGroup = from table in listLog
                                  group table by GetKey(table.DevType, table.DevID, table.UnitID, (ushort)table.ChlID, table.TestID) into newTable
                                  select newTable;
                Dictionary<UInt64, List<DevLogItem>> dicLog = new Dictionary<UInt64, List<DevLogItem>>();
                foreach (var table in testIDGroup)
                {
                    dicLog[table.Key] = table.ToList();
                }
                if (Common.MySql.GetSvrVersion(_currSvrIP, false) < Common.Version.ServerVersion.Ver8_0_0)
                {
                    GetBarcode(dicLog, "barcode_history");
                }
                else
                {
                    string strTestId = "select * from test_table where ";
                    bool bFirst = true;
                    foreach (var log in dicLog)
                    {
                        if (bFirst == false)
                        {
                            strTestId += " or ";
                        }
                        // Every member of a group produced the same key, so the first entry
                        // supplies the fields for that group's condition.
                        var byDevType = log.Value[0].DevType;
                        var byDevID = log.Value[0].DevID;
                        var byUnitID = log.Value[0].UnitID;
                        var sChlID = log.Value[0].ChlID;
                        var nTestID = log.Value[0].TestID;
                        strTestId += "(test_id=" + nTestID + " and dev_uid = " + Common.ValueValidate.MakeDevUid(byDevType, byDevID) + " and unit_id = " + byUnitID + " and chl_id = " + sChlID + ")";
                        bFirst = false;
                    }

                    Dictionary<string, Dictionary<UInt64, List<DevLogItem>>> dicTableName = new Dictionary<string, Dictionary<ulong, List<DevLogItem>>>();
                    DataView dtView = Common.MySqlHelper.Execute(_currSvrIP, strTestId);
                    for (int i = 0; i < dtView.Count; ++i)
                    {
                        UInt32 nTestID = Common.Sql.ParseUInt32(dtView, i, "test_id");
                        UInt32 nDevUid = Common.Sql.ParseUInt32(dtView, i, "dev_uid");
                        byte nDevType = Common.ValueValidate.GetDevTypeFromDevUid(nDevUid);
                        UInt16 nDevID = Common.ValueValidate.GetDevIDFromDevUid(nDevUid);
                        byte nUnitID = Common.Sql.ParseByte(dtView, i, "unit_id");
                        UInt16 nChlID = Common.Sql.ParseUInt16(dtView, i, "chl_id");
                        string strTableName = Common.Sql.ParseStr(dtView, i, "table_name");
                        UInt64 nKey = GetKey(nDevType, nDevID, nUnitID, nChlID, nTestID);
                        if (!dicTableName.ContainsKey(strTableName))
                        {
                            dicTableName[strTableName] = new Dictionary<ulong, List<DevLogItem>>();
                        }
                        // 移库的通道会查出多个结果
                        if (dicLog.ContainsKey(nKey))
                        {
                            dicTableName[strTableName][nKey] = dicLog[nKey];
                        }
                    }

                    foreach (var log in dicTableName)
                    {
                        GetBarcode(dicLog, "h_test" + log.Key);
                    }
                }

            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr("GetBarcode " + ex.ToString());
            }
        }
        /// <summary>
        /// Builds one query with an OR clause per key. Because SQL AND binds tighter than OR, the
        /// "battery_code != ''" test applies to each clause separately. Every returned row sets the
        /// barcode on all entries with its key, and a later row for the same key overwrites an
        /// earlier one.
        /// </summary>
        private void GetBarcode(Dictionary<UInt64, List<DevLogItem>> dicLog, string strTableName)
        {
            if (dicLog.Count <= 0)
            {
                return;
            }
            string strSql = "select test_id,dev_uid,unit_id,chl_id,battery_code from " + strTableName + " where ";
            bool bFirst = true;
            foreach (var log in dicLog)
            {
                if (bFirst == false)
                {
                    strSql += " or ";
                }
                var byDevType = log.Value[0].DevType;
                var byDevID = log.Value[0].DevID;
                var byUnitID = log.Value[0].UnitID;
                var sChlID = log.Value[0].ChlID;
                var nTestID = log.Value[0].TestID;
                strSql += "(test_id=" + nTestID + " and dev_uid = " + Common.ValueValidate.MakeDevUid(byDevType, byDevID) + " and unit_id = " + byUnitID + " and chl_id = " + sChlID + ") and battery_code != ''";
                bFirst = false;
            }
            DataView dtView = Common.MySqlHelper.Execute(_currSvrIP, strSql);
            for (int i = 0; i < dtView.Count; ++i)
            {
                UInt32 nTestID = Common.Sql.ParseUInt32(dtView, i, "test_id");
                UInt32 nDevUid = Common.Sql.ParseUInt32(dtView, i, "dev_uid");
                byte nDevType = Common.ValueValidate.GetDevTypeFromDevUid(nDevUid);
                UInt16 nDevID = Common.ValueValidate.GetDevIDFromDevUid(nDevUid);
                byte nUnitID = Common.Sql.ParseByte(dtView, i, "unit_id");
                UInt16 nChlID = Common.Sql.ParseUInt16(dtView, i, "chl_id");
                string strBarcode = Common.Sql.ParseStr(dtView, i, "battery_code");
                UInt64 nKey = GetKey(nDevType, nDevID, nUnitID, nChlID, nTestID);
                if (dicLog.ContainsKey(nKey))
                {
                    foreach (var each in dicLog[nKey])
                    {
                        each.BarCode = strBarcode;
                    }
                }
            }
        }
        /// <summary>
        /// Packs channel and test identity into one 64-bit number for grouping and matching. For
        /// example, type 1, device 2, unit 3, channel 4, test 5 gives (1 &lt;&lt; 56) + (2 &lt;&lt;
        /// 48) + (3 &lt;&lt; 40) + (4 &lt;&lt; 32) + 5.
        /// </summary>
        UInt64 GetKey(byte btDevType, UInt16 sDevID, byte btUnitID, UInt16 sChlID, UInt32 nTestID)
        {
            // Types 27 and above leave out the unit, because their channel numbers already span
            // the device, and keep only the low 24 bits of the test ID. Test IDs 5 and 0x1000005
            // therefore produce the same key.
            if (btDevType >= 27)
            {
                return ((UInt64)btDevType << 56) + ((UInt64)sDevID << 40) + ((UInt64)sChlID << 24) + (nTestID & 0xFFFFFF);
            }
            return ((UInt64)btDevType << 56) + ((UInt64)sDevID << 48) + ((UInt64)btUnitID << 40) + ((UInt64)sChlID << 32) + nTestID;
        }
        /// <summary>
        /// Appends a quoted "yyyy-MM-dd HH:mm:ss" comparison, preceded by " and " when the
        /// condition text is not empty. DateTime.MinValue and MaxValue mean "no bound" and add
        /// nothing. A start at hour 8 ends in "'…08:00:00'".
        /// </summary>
        private void AddSqlCndTime(ref string strCnd, DateTime dateTime, string strKey, string strCompare)
        {
            if (dateTime != DateTime.MaxValue && dateTime != DateTime.MinValue)
            {
                if (strCnd.Length > 0)
                {
                    strCnd += " and ";
                }
                string strTime = dateTime.Year.ToString() + "-" + dateTime.Month.ToString("D2") + "-" + dateTime.Day.ToString("D2") +
                     " " + dateTime.Hour.ToString("D2") + ":" + dateTime.Minute.ToString("D2") + ":" + dateTime.Second.ToString("D2");
                strCnd += " " + strKey + " " + strCompare + " '" + strTime + "'";
            }
        }
        /// <summary>
        /// Turns the level combo caption back into a filter level. The all-levels caption, or any
        /// text not listed, gives invalid, which callers treat as no filter.
        /// </summary>
        private Common.DevLogItem.LogLeaver GetLogLeaver(string strText)
        {
            if (strText.Equals(Common.Resource.Resource.tip))
            {
                return Common.DevLogItem.LogLeaver.info;
            }
            else if (strText.Equals(Common.Resource.Resource.warning))
            {
                return Common.DevLogItem.LogLeaver.waring;
            }
            else if (strText.Equals(Common.Resource.Resource.error))
            {
                return Common.DevLogItem.LogLeaver.err;
            }
            else
            {
                return Common.DevLogItem.LogLeaver.invalid;
            }
        }
        /// <summary>
        /// Follows the chain of moves backwards from the queried channel's current test. Each pass
        /// looks up the move whose target is the current channel and test, loads the source
        /// channel's logs, puts them in front of the list and continues from that source. It stops
        /// when no earlier move exists, or when a server of version 8.0.0 or later cannot name the
        /// source's table. Errors are logged and keep the entries added so far.
        /// </summary>
        private void GetParalLog(List<DevLogItem> listDevLog, QueryInfo queryCnd)
        {
            try
            {
                ushort nDevID = 0;
                byte nUnitID = 0;
                int nChlID = 0;
                ushort.TryParse(queryCnd.strDevID, out nDevID);
                byte.TryParse(queryCnd.strUnit, out nUnitID);
                int.TryParse(queryCnd.strchl, out nChlID);
                byte btDevType = (byte)Common.DevType.TextToType(queryCnd.strDevType);
                UInt32 nTestID = Common.MySql.GetCurrTestID(_currSvrIP, btDevType, nDevID, nUnitID, nChlID);
                Common.Version.ServerVersion version = Common.MySql.GetSvrVersion(_currSvrIP, false);
                Common.DevLogItem.LogLeaver reqLogLeaver = GetLogLeaver(queryCnd.strLogRank);
                while (true)
                {
                    string strSql = "select * from h_bts_step_move where move_dev_uid = " +
                        Common.ValueValidate.MakeDevUid(btDevType, nDevID) + " and move_unit_id = " + nUnitID
                        + " and move_chl_id = " + nChlID + " and move_test_id = " + nTestID;
                    DataView dtView = Common.MySqlHelper.Execute(_currSvrIP, strSql);
                    if (dtView == null || dtView.Count <= 0)
                    {
                        return;
                    }
                    UInt32 nDevUid = Common.Sql.ParseUInt32(dtView, 0, "dev_uid");
                    btDevType = Common.ValueValidate.GetDevTypeFromDevUid(nDevUid);
                    nDevID = Common.ValueValidate.GetDevIDFromDevUid(nDevUid);
                    nUnitID = Common.Sql.ParseByte(dtView, 0, "unit_id");
                    nChlID = Common.Sql.ParseByte(dtView, 0, "chl_id");
                    nTestID = Common.Sql.ParseUInt32(dtView, 0, "test_id");
                    string strTableName = string.Empty;
                    if (version >= Common.Version.ServerVersion.Ver8_0_0)
                    {
                        // On servers of version 8.0.0 and later, the returned suffix selects the
                        // dated history table; older servers keep the empty suffix and read the
                        // base table.
                        strTableName = Common.MySql.LookForTableName(_currSvrIP, (Common.DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                        if (String.IsNullOrWhiteSpace(strTableName))
                        {
                            return;
                        }
                    }
                    if (btDevType < 27)
                    {
                        strSql = "select * from h_log_mid" + strTableName + " where dev_uid = " + Common.ValueValidate.MakeDevUid(btDevType, nDevID) + " and unit_id = " + nUnitID
                            + " and chl_id = " + nChlID + " and test_id = " + nTestID + " group by seq_id,test_atime,test_ir";
                        dtView = Common.MySqlHelper.Execute(_currSvrIP, strSql);
                        // Rows are walked from last to first and each is inserted at index 0, so
                        // the block ends up in the order the query returned it.
                        for (int i = dtView.Count - 1; i >= 0; --i)
                        {
                            DevLogItem node = new DevLogItem();
                            UInt32 nDevUid0 = Common.Sql.ParseUInt32(dtView, i, "dev_uid");
                            UInt32 nLogCode = Common.Sql.ParseUInt32(dtView, i, "test_ir");
                            Common.DevLogItem.LogLeaver eLogLeaver = Common.DevLogItem.LogLeaver.invalid;
                            if (Common.DevLog.GetInstance().DicLogs.ContainsKey(nLogCode))
                            {
                                eLogLeaver = Common.DevLog.GetInstance().DicLogs[nLogCode].LogLeaverr;
                            }
                            if (reqLogLeaver != Common.DevLogItem.LogLeaver.invalid && reqLogLeaver != eLogLeaver)
                            {
                                continue;
                            }
                            node.DevType = Common.ValueValidate.GetDevTypeFromDevUid(nDevUid0);
                            node.DevID = Common.ValueValidate.GetDevIDFromDevUid(nDevUid0);
                            node.UnitID = Common.Sql.ParseByte(dtView, i, "unit_id");
                            node.ChlID = Common.Sql.ParseInt32(dtView, i, "chl_id");
                            node.Time = Common.Sql.ParseDateTime(dtView, i, "test_atime");
                            node.LogCode = Common.Sql.ParseUInt32(dtView, i, "test_ir");
                            node.CEng = (UInt64)Common.Sql.ParseUInt32(dtView, i, "test_engchg");
                            node.DEng = (UInt64)Common.Sql.ParseUInt32(dtView, i, "test_engdchg");
                            node.Volt = Common.Sql.ParseInt32(dtView, i, "test_vol");
                            node.Curr = Common.Sql.ParseInt32(dtView, i, "test_cur");
                            node.TestID = Common.Sql.ParseUInt32(dtView, i, "test_id");
                            node.CCap = (UInt64)Common.Sql.ParseUInt32(dtView, i, "test_capchg");
                            node.DCap = (UInt64)Common.Sql.ParseUInt32(dtView, i, "test_capdchg");
                            listDevLog.Insert(0, node);
                        }
                    }
                    else
                    {
                        strSql = "select * from h_log_mid85" + strTableName + " where dev_uid = " + Common.ValueValidate.MakeDevUid(btDevType, nDevID)
                            + " and chl_id = " + nChlID + " and test_id = " + nTestID + " order by log_seq_id desc";
                        dtView = Common.MySqlHelper.Execute(_currSvrIP, strSql);
                        for (int i = 0; i < dtView.Count; ++i)
                        {
                            UInt32 nDevUid0 = Common.Sql.ParseUInt32(dtView, i, "dev_uid");
                            UInt32 nLogCode = Common.Sql.ParseUInt32(dtView, i, "log_code");
                            Common.DevLogItem.LogLeaver eLogLeaver = Common.DevLogItem.LogLeaver.invalid;
                            if (Common.DevLog.GetInstance().DicLogsPlus.ContainsKey(nLogCode))
                            {
                                eLogLeaver = Common.DevLog.GetInstance().DicLogsPlus[nLogCode].LogLeaverr;
                            }
                            if (reqLogLeaver != Common.DevLogItem.LogLeaver.invalid && reqLogLeaver != eLogLeaver)
                            {
                                continue;
                            }
                            DevLogItem node = new DevLogItem();
                            node.DevType = btDevType;
                            node.DevID = nDevID;
                            node.ChlID = Common.Sql.ParseInt32(dtView, i, "chl_id");
                            node.Time = Common.Sql.ParseDateTime(dtView, i, "test_atime");
                            node.LogCode = Common.Sql.ParseUInt32(dtView, i, "log_code");
                            node.Value1 = Common.Sql.ParseUInt64(dtView, i, "value1");
                            node.Value2 = Common.Sql.ParseUInt64(dtView, i, "value2");
                            node.Value3 = Common.Sql.ParseUInt64(dtView, i, "value3");
                            node.Value4 = Common.Sql.ParseUInt64(dtView, i, "value4");
                            node.Value5 = Common.Sql.ParseUInt64(dtView, i, "value5");
                            listDevLog.Insert(0, node);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr("GetParalLog() " + ex.ToString());
            }
        }
        #endregion

        #region 虚拟列表
        /// <summary>
        /// Builds the row the virtual list asks for from _listDevLog. Rows of types 27 and above
        /// show derived unit and channel, a decimal log code and the plus template text with five
        /// values. Other types show stored unit and channel, an eight-digit hex code and the
        /// classic template text. Any failure yields a blank row, because virtual mode needs e.Item
        /// set.
        /// </summary>
        private void listViewDev_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                if (e.ItemIndex < _listDevLog.Count)
                {
                    var log = _listDevLog[e.ItemIndex];
                    string strLog = string.Empty;
                    string strLeaver = string.Empty;
                    UInt32 nLogCode = log.LogCode;

                    if (log.DevType >= 27)
                    {
                        if (Common.DevLog.GetInstance().DicLogsPlus.ContainsKey(nLogCode))
                        {
                            strLog = Common.DevLog.GetInstance().DicLogsPlus[nLogCode].Text(nLogCode, _sysConfig.Language, log.Value1, log.Value2, log.Value3, log.Value4, log.Value5);
                            strLeaver = Common.DevLog.GetInstance().DicLogsPlus[nLogCode].LogLeaverStr();
                        }
                        else
                        {
                            strLog = string.Format("{0}：{1}", Common.Resource.Resource.undefineLog, nLogCode.ToString());
                        }
                        e.Item = new ListViewItem(new string[] {
                                                        (e.ItemIndex + 1).ToString(),
                                                        log.DevID.ToString(),
                                                        log.UnitIDDisplay.ToString(),
                                                        log.ChlIDDisplay.ToString(),
                                                        log.Time.ToString("yyyy-MM-dd HH:mm:ss"),
                                                        log.BarCode,
                                                        string.Format("{0}", log.LogCode),
                                                        strLeaver,
                                                        strLog});
                    }
                    else
                    {
                        if (Common.DevLog.GetInstance().DicLogs.ContainsKey(nLogCode))
                        {
                            // The classic template gets both energies, the voltage and the current
                            // divided by 10; a stored Curr of 25 is passed as 2.5.
                            strLog = Common.DevLog.GetInstance().DicLogs[nLogCode].Text(nLogCode, _sysConfig.Language, log.CEng, log.DEng, log.Volt, (double)log.Curr / 10, true);
                            strLeaver = Common.DevLog.GetInstance().DicLogs[nLogCode].LogLeaverStr();
                        }
                        else
                        {
                            // Codes unknown to the dictionary first try the SMBUS description
                            // decoded for the entry's test. Only if that yields nothing do they
                            // show the undefined text with the code in hex, for example 0xFF.
                            if (_dicSmbus != null)
                            {
                                if (_dicSmbus.ContainsKey(log.TestID))
                                {
                                    strLog = SmbusStingValue(_dicSmbus[log.TestID], log);
                                }
                            }                            
                            if (String.IsNullOrWhiteSpace(strLog))
                            {
                                strLog = string.Format("{0}：0x{1:X}", Common.Resource.Resource.undefineLog, nLogCode);
                            }
                        }
                        e.Item = new ListViewItem(new string[] {
                                                        (e.ItemIndex + 1).ToString(),
                                                        log.DevID.ToString(),
                                                        log.UnitID.ToString(),
                                                        log.ChlID.ToString(),
                                                        log.Time.ToString("yyyy-MM-dd HH:mm:ss"),
                                                        log.BarCode,
                                                        string.Format("0x{0:X8}", log.LogCode),
                                                        strLeaver,
                                                        strLog});
                    }
                }
                else
                {
                    // Nine empty cells match the nine columns of the device list, keeping the row
                    // shape valid during a refresh.
                    e.Item = new ListViewItem(new string[] { "", "", "", "", "", "", "", "", "" });
                }

            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                e.Item = new ListViewItem(new string[] { "", "", "", "", "", "", "", "", "" });
            }
        }
        #endregion

        #region 日志导出
        /// <summary>
        /// Writes the visible local rows to a chosen CSV file. The chosen folder is remembered in
        /// BTS.ini for the next dialog. Row 1 holds the headers and list row i goes to CSV row i +
        /// 2, with subitem j in column j + 1.
        /// </summary>
        private void btnSaveLog_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            string strSaveLogPath = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SaveLog", "", 1024);
            if (!string.IsNullOrWhiteSpace(strSaveLogPath) && Directory.Exists(strSaveLogPath))
            {
                saveFile.InitialDirectory = strSaveLogPath;
            }
            saveFile.Filter = "*.csv|*.csv";
            if (saveFile.ShowDialog() != DialogResult.OK)
                return;
            Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SaveLog", Path.GetDirectoryName(saveFile.FileName));
            Common.CsvStreamWriter csv = new Common.CsvStreamWriter(saveFile.FileName);

            csv[1, 1] = Common.Resource.Resource.index;
            csv[1, 2] = Common.Resource.Resource.time;
            csv[1, 3] = Common.Resource.Resource.user;
            csv[1, 4] = Common.Resource.Resource.Event;
            int nRowsCount = listViewLocal.Items.Count;
            for (int i = 0; i < nRowsCount; i++)
            {
                int nCount = listViewLocal.Items[i].SubItems.Count;
                for (int row = 0; row < nCount; ++row)
                {
                    string s = listViewLocal.Items[i].SubItems[row].Text;
                    csv[i + 2, row + 1] = s;
                }
            }
            csv.Save(false);
        }
        /// <summary>
        /// Converts the selected caption with TextToType; an exception from an unknown caption is
        /// logged here instead of reaching the UI.
        /// </summary>
        private void comboBoxDevType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Common.DevType.type t = Common.DevType.TextToType(comboBoxDevType.Text);
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(String.Format("ViewLog.comboBoxDevType_SelectedIndexChanged {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Same CSV layout as the local export, but for the device list. In virtual mode, each
        /// Items[i] access calls RetrieveVirtualItem, so the exported cells are the same texts as
        /// on screen.
        /// </summary>
        private void btnExportLog_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            string strSaveLogPath = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SaveLog", "", 1024);
            if (!string.IsNullOrWhiteSpace(strSaveLogPath) && Directory.Exists(strSaveLogPath))
            {
                saveFile.InitialDirectory = strSaveLogPath;
            }
            saveFile.Filter = "*.csv|*.csv";
            if (saveFile.ShowDialog() != DialogResult.OK)
                return;
            Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SaveLog", Path.GetDirectoryName(saveFile.FileName));
            Common.CsvStreamWriter csv = new Common.CsvStreamWriter(saveFile.FileName);

            csv[1, 1] = Common.Resource.Resource.index;
            csv[1, 2] = Common.Resource.Resource.devID;
            csv[1, 3] = Common.Resource.Resource.unitID;
            csv[1, 4] = Common.Resource.Resource.chlID;
            csv[1, 5] = Common.Resource.Resource.time;
            csv[1, 6] = Common.Resource.Resource.barcode;
            csv[1, 7] = Common.Resource.Resource.Event;
            int nRowsCount = listViewDev.Items.Count;
            for (int i = 0; i < nRowsCount; i++)
            {
                int nCount = listViewDev.Items[i].SubItems.Count;
                for (int row = 0; row < nCount; ++row)
                {
                    string s = listViewDev.Items[i].SubItems[row].Text;
                    csv[i + 2, row + 1] = s;
                }
            }
            csv.Save(false);
        }

        #endregion

        /// <summary>
        /// False gives an indeterminate spinner with running dots, as used while a query runs. True
        /// switches to a donut reset to 0 with its progress text shown.
        /// </summary>
        private void ShowProgress(bool bProgressTextVisible)
        {
            ProgressSelectQuery.Visible = true;
            if (bProgressTextVisible)
            {
                ProgressSelectQuery.Value = 0;
                ProgressSelectQuery.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
            }
            else
            {
                ProgressSelectQuery.IsRunning = true;
                ProgressSelectQuery.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            }
            ProgressSelectQuery.ProgressTextVisible = bProgressTextVisible;
        }
        /// <summary>
        /// Update repaints the hidden spinner area at once instead of waiting for the next paint
        /// cycle.
        /// </summary>
        private void HideProgress()
        {
            ProgressSelectQuery.Visible = false;
            ProgressSelectQuery.IsRunning = false;
            ProgressSelectQuery.Update();
        }
        /// <summary>
        /// The picker shows only the hour, so the end is widened to the last second of that hour;
        /// hour 17 becomes 17:59:59.
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return new DateTime(dateTimePickerTo.Value.Year, dateTimePickerTo.Value.Month, dateTimePickerTo.Value.Day, dateTimePickerTo.Value.Hour, 59, 59);
            }
        }

        /// <summary>
        /// Minutes and seconds are dropped, so hour 8 becomes 08:00:00. GetDevLog800 also compares
        /// table dates against this value.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return new DateTime(dateTimePickerFrom.Value.Year, dateTimePickerFrom.Value.Month, dateTimePickerFrom.Value.Day, dateTimePickerFrom.Value.Hour, 0, 0);
            }
        }

        /// <summary>
        /// Tabs were added local first and device second, so 0 selects the local log and 1 the
        /// device log.
        /// </summary>
        public int SelectedTabIndex
        {
            set
            {
                if (superTabControl1 != null)
                {
                    superTabControl1.SelectedTabIndex = value;
                }
            }
        }

        /// <summary>
        /// Live queries ignore the time window, because GetSingleTableLog adds time conditions only
        /// when the box is unchecked, so the pickers are disabled to match.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOnTime.Checked)
            {
                dateTimePickerFrom.Enabled = false;
                dateTimePickerTo.Enabled = false;
            }
            else
            {
                dateTimePickerFrom.Enabled = true;
                dateTimePickerTo.Enabled = true;
            }
        }
        /// <summary>
        /// Collects entries whose log code has 0xFF in its second-lowest byte (0x1234FF56 matches,
        /// 0x12340056 does not). For each such test of a type below 27 not yet in the map, it
        /// decodes the channel's SMBUS description and keeps it only if it defines that code. A
        /// test is retried with later entries until one code matches. When no entry matches, the
        /// previous map is left unchanged.
        /// </summary>
        private void GetLogSmbus()
        {
            try
            {
                List<DevLogItem> listSmbusLog = _listDevLog.FindAll(p => ((p.LogCode & 0x0000FF00) == 0x0000FF00)).ToList();   // 获取SMBUS上报描述
                if (listSmbusLog == null || listSmbusLog.Count == 0)
                {
                    return;
                }
                _dicSmbus = new Dictionary<uint, Common.SMBUS>();
                foreach (var log in listSmbusLog)
                {
                    if (!_dicSmbus.ContainsKey(log.TestID) && log.DevType < 27)
                    {
                        Common.SMBUS smbus = new Common.SMBUS();
                        DBC.Net.DBCDecode.GetChlDBCdata(_currSvrIP, log.DevType, log.DevID, log.UnitID, log.ChlID, new List<Common.DBC>(), smbus, new Common.Grouping(), log.TestID, -1);
                        if (smbus.Exists(log.LogCode))
                        {
                            _dicSmbus[log.TestID] = smbus;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Rebuilds a short ASCII string stored across CCap, DCap, CEng and DEng: 32 bytes in
        /// BitConverter's machine byte order, where the first byte is the length. A length byte of
        /// 3 followed by the bytes of "ABC" gives "SMBUS  &lt;register name&gt;: ABC". Lengths of
        /// 32 or more, or a code the description lacks, return an empty string.
        /// </summary>
        public string SmbusStingValue(Common.SMBUS Smbus, DevLogItem log)
        {
            string str = string.Empty;
            try
            {
                Common.BitRegister reg = new Common.BitRegister();
                if (Smbus.Exists(log.LogCode, out reg))
                {
                    List<byte> dwBlockCtr = new List<byte>();
                    dwBlockCtr.AddRange(BitConverter.GetBytes(log.CCap));
                    dwBlockCtr.AddRange(BitConverter.GetBytes(log.DCap));
                    dwBlockCtr.AddRange(BitConverter.GetBytes(log.CEng));
                    dwBlockCtr.AddRange(BitConverter.GetBytes(log.DEng));
                    var byteCtrTemp = dwBlockCtr[0];
                    if (dwBlockCtr.Count > byteCtrTemp)
                    {
                        str = string.Format("SMBUS  {0}: ", reg.Name);
                        str += Convert.ToString(System.Text.Encoding.ASCII.GetString(dwBlockCtr.GetRange(1, byteCtrTemp).ToArray()));
                    }
                }
                return str;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return str;
            }
        }
        /// <summary>
        /// Exports every form and capacity protection change recorded by saveAtlPrt entries
        /// currently loaded in the local list, one CSV row per change with continuous numbering.
        /// The headers are fixed strings, not resources. Any exception, such as a message that does
        /// not deserialize, is logged and the file is not saved.
        /// </summary>
        private void btnExportPrt_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFile = new SaveFileDialog();
                string strSaveLogPath = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SaveLog", "", 1024);
                if (!string.IsNullOrWhiteSpace(strSaveLogPath) && Directory.Exists(strSaveLogPath))
                {
                    saveFile.InitialDirectory = strSaveLogPath;
                }
                saveFile.Filter = "*.csv|*.csv";
                if (saveFile.ShowDialog() != DialogResult.OK)
                    return;
                Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SaveLog", Path.GetDirectoryName(saveFile.FileName));

                Common.CsvStreamWriter csv = new Common.CsvStreamWriter(saveFile.FileName);
                csv[1, 1] = "序号";
                csv[1, 2] = "时间";
                csv[1, 3] = "用户";
                csv[1, 4] = "工艺类型";
                csv[1, 5] = "工步类型";
                csv[1, 6] = "保护类型";
                csv[1, 7] = "原值";
                csv[1, 8] = "修改值";
                int nRow = 2;
                int nNum = 1;
                foreach (var log in _listLocalLog)
                {
                    if (log.LogType == Common.LogAction.LogType.saveAtlPrt)
                    {
                        Common.StepChangeInfo stepChangeInfo = JsonConvert.DeserializeObject(log.Msg1, typeof(Common.StepChangeInfo)) as Common.StepChangeInfo;
                        foreach (var each in stepChangeInfo.listChangeInfoPrtForm)
                        {
                            csv[nRow, 1] = nNum.ToString();
                            csv[nRow, 2] = log.Time;
                            csv[nRow, 3] = log.User;
                            csv[nRow, 4] = Common.Resource.Resource.formation;
                            // A step type of None leaves the cell blank; other step types use
                            // their text.
                            csv[nRow, 5] = each.stepType == Common.StepChangeInfo.StepChangeType.None ? "" : Common.StepChangeInfo.Text(each.stepType);
                            csv[nRow, 6] = Common.StepChangeInfo.Text(each.prtType);
                            csv[nRow, 7] = each.OriginalValue;
                            csv[nRow, 8] = each.ModifyValue;
                            nNum++;
                            nRow++;
                        }
                        foreach (var each in stepChangeInfo.listChangeInfoPrtCap)
                        {
                            csv[nRow, 1] = nNum.ToString();
                            csv[nRow, 2] = log.Time;
                            csv[nRow, 3] = log.User;
                            csv[nRow, 4] = Common.Resource.Resource.formation;
                            csv[nRow, 5] = each.stepType == Common.StepChangeInfo.StepChangeType.None ? "" : Common.StepChangeInfo.Text(each.stepType);
                            csv[nRow, 6] = Common.StepChangeInfo.Text(each.prtType);
                            csv[nRow, 7] = each.OriginalValue;
                            csv[nRow, 8] = each.ModifyValue;
                            nNum++;
                            nRow++;
                        }
                    }
                }
                csv.Save(false);
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
