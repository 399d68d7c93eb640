/*
 * Runs the main window's background loops and holds its window and control fields. The timed push
 * loop reads the online BTS channels from _currentClient, groups them by device and formats their
 * readings into JSON, then sends it over the _tcpPush link. The monitoring loop polls every ten
 * seconds for protected channels and shows a modal dialog once for each new message. The upload
 * loop loads its settings from an ini file, creating it with defaults if it is missing, then
 * resends failed data and reports on a fixed period. Helpers post JSON over HTTP and fill
 * StepEdit.DicTestID with per-device test-ID maps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Common;
using Network;
using BTSDALib;
using CommonMySql;
using CommonCtrl;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;
using BTS.ChlView;
using BTS.HistoryView;
using BTS.CurrentView;
using BTS.Download;
using System.Net.Sockets;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Upgrade;
using UpdateForm;
using ZwjList;
using Google.ProtocolBuffers;
using System.Web.Services;
using System.Net.Http.Headers;
using NPOI.HSSF.UserModel;
using BTS.WebReference_GetTestID;
using BTS.PipeAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MySql.Data.MySqlClient;
using NwCaliUI;
using BTS.Manual.PIEF;
using Tftp.Net;
using System.Net.Http;
using Steps;
using DevComponents.DotNetBar.Rendering;
using Bramedor.BTS.Service;

namespace BTS
{
    public partial class MainFrame : NotifyIconForm
    {
        /// <summary>
        /// TCP link for the timed push. TimingPushInfoThread creates it, RunTimingPushInfo replaces
        /// it whenever it reports disconnected, and PushUp writes to it.
        /// </summary>
        private Common.TcpNega _tcpPush;
        /// <summary>
        /// Latch for PIEFThread. It is set once a protection dialog has been shown for the current
        /// message, and cleared when the message changes or becomes empty, so the same text does
        /// not pop up on every poll.
        /// </summary>
        private bool IsOk;
        private int ErrConnt;
        /// <summary>
        /// When this is 1, PostChlStatus, PostData and GetTestID write their outgoing payloads to
        /// the hit log. It is read from the ini key "Log", which defaults to 0.
        /// </summary>
        private int nLog;
        /// <summary>
        /// Read from the ini key "SendDataTime(min)", with a default of 360.
        /// </summary>
        private int nUpDataTime;
        private Network.Client _currentClientup;
        private UpdateInfoForm _updateWin;
        private System.Threading.Timer _checkTimer;
        /// <summary>
        /// Server connection whose channel list feeds both the timed push and the protection scan.
        /// RunTimingPushInfo casts it to OnLine to get SvrIP for the database lookups.
        /// </summary>
        private Network.Client _currentClient;
        private ViewList _listViewWnd;
        private ViewSort _capSortWnd;
        private ViewBatteryMatch _batteryMatchWnd;
        private HistoryCondition _hisCndWnd;
        private HistoryResult _hisResultWnd;
        private HistoryResultFix _hisResultWndFix;
        private DownLoad.DownLoadWnd _downLoadWnd;
        private LgExport _exportLgWnd;
        /// <summary>
        /// PIEFThread and GetProtectChl read AutoLineConfig from this window. While it is null, the
        /// monitoring loop does nothing but sleep.
        /// </summary>
        private MiniCell352.MiniCell _miniCellWnd;
        private MiniCell352.MiniCell _MiniCellPlusWnd;
        private MenuBarView.DelHisDataWnd _delHisWnd;
        private BackupWnd _backupWnd;
        private Manual.PAN.PanStatusWnd _panStatusWnd;
        private ViewZoom _regionControlZoom;
        private PopupControlHostAboveLeft _regionHostZoom;
        private ViewDisplayLarge _regionControlDisplayLarge;
        private PopupControlHostAboveLeft _regionHostDisplayLarge;
        private ViewDisplaySmall _regionControlDisplaySmall;
        private PopupControlHostAboveLeft _regionHostDisplaySmall;
        private AlarmWnd _alarmWnd;
        private PopupControlHostAboveLeft _regionHostTip;
        private ViewAlarmPrtCode _alarmPrtCode;
        private PopupControlHostAboveLeft _regionHostAlarm;
        private bool _isRestart;
        public bool isAutoLineProj;
        private PipeApiManager _apiPipe;
        private WCFApiManager _apiWCF;
        private ServerManager _apiServer;
        private FeedingCuttingTip _FeedingCuttingTip;
        private int _isEnableCutoffVolt;
        private bool _closeNoTip;
        private bool _isClosing;
        private Thread _threadPipeListen;
        private Thread _threadRefreshBattery;
        public UpdateTxt updateTxt;
        private NodeEx _currNode;
        private System.Windows.Forms.Panel _currView;

        /// <summary>
        /// Gives outside code the same link the push loop uses. Assigning a new value changes where
        /// the next round's PushUp sends.
        /// </summary>
        public Common.TcpNega TCPPush
        {
            get { return _tcpPush; }
            set { _tcpPush = value; }
        }
        /// <summary>
        /// The first connection is opened before the loop starts. After that the loop sleeps
        /// PushInterval seconds and then runs one push round, with no exit. RunTimingPushInfo
        /// catches its own errors, so a failed round does not end the thread. Only an exception
        /// from here, such as a failed connect or sleep, reaches the outer catch, which logs it and
        /// lets the thread finish.
        /// </summary>
        private void TimingPushInfoThread()
        {
            try
            {
                LogFile.LogHit("HZHP定时推送 线程开启");
                _tcpPush = new TcpNega(_sysConfig.sysSet.TimingPushIP, _sysConfig.sysSet.TimingPushPort);
                _tcpPush.StartRecv();
                while (true)
                {
                    // The sleep comes before the push, so the first data goes out one full
                    // interval after start. For example, PushInterval 5 gives a 5000 ms wait.
                    Thread.Sleep(_sysConfig.sysSet.PushInterval * 1000);
                    RunTimingPushInfo();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("HZHP定时推送线程：{0}", ex.ToString()));
            }
        }

        private void RunTimingPushInfo()
        {
            try
            {
                // A dropped link is replaced with a fresh TcpNega, and the same round carries on
                // using it.
                if (!_tcpPush.IsTcpConnect)
                {
                    LogFile.LogHit("HZHP定时推送连接中断，尝试重连");
                    _tcpPush = new TcpNega(_sysConfig.sysSet.TimingPushIP, _sysConfig.sysSet.TimingPushPort);
                    _tcpPush.StartRecv();
                }
                // With no current client, or with a null channel list below, the round is logged
                // and skipped, and the loop tries again after the next interval.
                if (_currentClient == null)
                {
                    LogFile.LogErr("HZHP定时推送 当前客户端连接不存在");
                    return;
                }
                List<Channel> listChlPres = _currentClient.LookForAllChls(DevType.type.BTS);
                if (listChlPres == null)
                {
                    LogFile.LogErr("HZHP定时推送 获取当前服务器下的所有通道为空");
                    return;
                }

                // One group per device UID. The Select passes each group through unchanged.
                var query = listChlPres.GroupBy(f => f.DevUid).Select(newTable => newTable);
                string jsonTxt = string.Empty;
                List<Dictionary<string, object>> listAllJson = new List<Dictionary<string, object>>();
                foreach (var queryItem in query)
                {
                    // GroupBy never produces an empty group, so this check does not skip anything
                    // here.
                    if (queryItem.Count() < 1)
                    {
                        continue;
                    }
                    List<Dictionary<string, object>> listJson = new List<Dictionary<string, object>>();
                    string strStartTime = string.Empty;
                    string exportName = string.Empty;
                    string barCode = string.Empty;
                    string deviceCode = string.Empty;
                    // Offline channels are left out. In the new format a device whose channels are
                    // all offline is still pushed, with an empty "channel" list.
                    foreach (var cannelItem in queryItem)
                    {
                        if (!cannelItem.IsOnline)
                        {
                            continue;
                        }

                        // Start time, export name and barcode are looked up separately for every
                        // online channel on each round.
                        strStartTime = Common.MySql.GetStartTime(((OnLine)_currentClient).SvrIP, (byte)cannelItem.DevType, cannelItem.DevID, cannelItem.UnitID, cannelItem.ChlID, 0);
                        exportName = SaveAsPath.GetSaveAsPath(cannelItem, string.Empty, _sysConfig);
                        barCode = Common.MySql.GetBarcode(((OnLine)_currentClient).SvrIP, (byte)cannelItem.DevType, (int)cannelItem.DevID, (int)cannelItem.UnitID, cannelItem.ChlID, 0);
                        deviceCode = string.Empty;
                        // The key takes the form SvrIP_DevType_DevID. A device with no entry in
                        // DicDevRemark gets an empty deviceRemark.
                        string remarkCode = string.Format("{0}_{1}_{2}", cannelItem.SvrIP, cannelItem.DevType, cannelItem.DevID);
                        if (_sysConfig.DicDevRemark.ContainsKey(remarkCode))
                        {
                            deviceCode = _sysConfig.DicDevRemark[remarkCode];
                        }

                        /// 自定义量程算法引入
                        //因为工步没下发时，CurrStepRange一直为0，所以将CurrStepRange替换成ChgCurrRange
                        float range = GetCurrRange(cannelItem);
                        // The raw current is divided by this scale before formatting, so the
                        // displayed value matches the selected current range.
                        double scale = Common.Unit.GetCurrScale(range, cannelItem.DevType);
                        string volt = string.Concat(_sysConfig.SysUnit.ToDisplayVoltStr(cannelItem.Volt.ToString(), false), _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.VOLT));
                        string curr = string.Concat(_sysConfig.SysUnit.ToDisplayCurrStr((cannelItem.Curr / scale).ToString(), range, false), _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.CURR));
                        string temp = "";
                        // Temperature comes from the first auxiliary channel when one exists, and
                        // otherwise from the channel's own reading.
                        if (cannelItem.ListAuxChl != null && cannelItem.ListAuxChl.Count > 0)
                        {
                            temp = string.Concat(_sysConfig.SysUnit.ToDisplayTempStr(cannelItem.ListAuxChl[0].Temp.ToString(), false), _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.TEMP));
                        }
                        else
                        {
                            temp = string.Concat(_sysConfig.SysUnit.ToDisplayTempStr(cannelItem.Temp.ToString(), false), _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.TEMP));
                        }

                        // Channel code in the form DevID-UnitID-ChlID. For example, device 3, unit
                        // 1, channel 8 gives "3-1-8".
                        string channelCode = string.Format("{0}-{1}-{2}", cannelItem.DevID, cannelItem.UnitID, cannelItem.ChlID);

                        Dictionary<string, object> parms = new Dictionary<string, object>();
                        parms.Add("channelCode", channelCode);
                        parms.Add("exportName", exportName);
                        // "idle" is the inverse of IsRunning.
                        parms.Add("idle", !cannelItem.IsRunning);
                        parms.Add("step", Common.StepType.Text(cannelItem.StepType));
                        parms.Add("startTime", strStartTime);
                        parms.Add("voltage", volt);
                        parms.Add("current", curr);
                        parms.Add("temperature", temp);
                        // Only the new format adds the remark, cycle, barcode and step start time
                        // fields.
                        if (_sysConfig.sysSet.IsTimingPushNew)
                        {
                            //UInt64: 8字节无符号的长整型，取值范围从0到+18，446，744，073，709，551，615;ms
                            long testTimeSecond = (long)cannelItem.TestTime;

                            // Step start is the current local time minus the elapsed test time.
                            // For example, a TestTime of 90000 gives a time 90 seconds before now.
                            DateTime dt1970 = DateTime.Now;
                            dt1970 = dt1970.AddMilliseconds(-testTimeSecond);
                            parms.Add("deviceRemark", deviceCode);
                            // Cycle is zero-based on the channel and is sent one-based, so Cycle 0
                            // is pushed as 1.
                            parms.Add("cycleid", cannelItem.Cycle + 1);
                            parms.Add("barCode", barCode);
                            parms.Add("stepStartTime", dt1970.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                        listJson.Add(parms);
                        // The same dictionary goes into two lists: the per-device list for the new
                        // format and the flat list for the old one.
                        listAllJson.Add(parms);
                    }
                    Dictionary<string, object> allDict = new Dictionary<string, object>();
                    // Every member of the group shares this DevUid, so taking it from the first
                    // element is enough.
                    allDict.Add("device", (queryItem.ToList())[0].DevUid);
                    allDict.Add("channel", listJson);
                    if (_sysConfig.sysSet.IsTimingPushNew)
                    {
                        // New format: one message per device, each JSON text followed by the four
                        // characters #$%_ on the stream.
                        jsonTxt = JsonConvert.SerializeObject(allDict);
                        PushUp(jsonTxt + "#$%_");
                    }
                }
                // Old format: a single JSON array holding every online channel of every device,
                // sent once per round without the trailing marker.
                if(!_sysConfig.sysSet.IsTimingPushNew)
                {
                    jsonTxt = JsonConvert.SerializeObject(listAllJson);
                    PushUp(jsonTxt);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("HZHP定时推送：{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Encodes the text as UTF-8 and sends it. The content and the completion lines are logged
        /// only after Send returns. Errors are logged and not rethrown, so in the new format the
        /// remaining devices of the round are still pushed.
        /// </summary>
        private void PushUp(string strJson)
        {
            try
            {
                Byte[] bysSend = System.Text.Encoding.UTF8.GetBytes(strJson);
                _tcpPush.Send(bysSend);
                LogFile.LogHit("HZHP定时推送 内容:" + strJson);
                LogFile.LogHit("HZHP定时推送 本轮推送正常结束");
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PushUp Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// 获取量來
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        private float GetCurrRange(Channel chl)
        {
            if (chl.CurrStepRange != 0)
            {
                return chl.CurrStepRange;
            }

            return chl.ChgCurrRange;
        }

        #region PIEF


        /// <summary>
        /// Polls every ten seconds, but only while the MiniCell window exists and its channel alarm
        /// option is on. ProtectTip is shown modally on this worker thread, so polling stops until
        /// the user closes it. Any exception ends the loop after it is logged.
        /// </summary>
        private void PIEFThread()
        {
            try
            {
                string strMsgPre = string.Empty;
                string strMsgPost = string.Empty;
                while (true)
                {
                    Thread.Sleep(10000);
                    if (_miniCellWnd == null)
                    {
                        continue;
                    }
                    if (!_miniCellWnd.AutoLineConfig.IsChannelAlarm)
                    {
                        continue;
                    }

                    // Trace of the latch. A poll returning "A" with IsOk false shows the dialog
                    // and sets IsOk. A second "A" does nothing. A poll returning "B" clears IsOk
                    // without showing anything, and the next non-empty poll shows the dialog. An
                    // empty result also clears the latch.
                    strMsgPre = GetProtectChl();
                    if (!string.IsNullOrWhiteSpace(strMsgPre) && (!IsOk))
                    {
                        strMsgPost = strMsgPre;
                        ProtectTip protectTip = new ProtectTip();
                        protectTip.StrProtectMsg = strMsgPre;
                        protectTip.ShowDialog();
                        IsOk = true;
                    }
                    else if(!string.IsNullOrWhiteSpace(strMsgPre))
                    {
                        if (strMsgPre != strMsgPost)
                        {
                            IsOk = false;
                        }
                    }
                    else 
                    {                        
                        IsOk = false;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("PIEF状态监测线程线程：{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 获取保护通道
        /// </summary>
        /// <returns></returns>
        private string GetProtectChl()
        {
            string strMsg = string.Empty;
            try
            {
                // StrPrtCount must parse as an integer, or int.Parse throws into the catch.
                int nPrtLimit = int.Parse(_miniCellWnd.AutoLineConfig.StrPrtCount);
                bool bSecondPrt = _miniCellWnd.AutoLineConfig.IsSecondPrtAlarm;
                bool bPrtCount = _miniCellWnd.AutoLineConfig.IsPrtCount;

                List<Channel> listChlPres = _currentClient.LookForAllChls(DevType.type.BTS);
                int nDeviceCount = 0;
                int nCavityId = 0;
                int nFixtureId = 0;
                if (listChlPres == null)
                {
                    return "";
                }
                var query = listChlPres.GroupBy(f => f.DevUid).Select(newTable => newTable);
                foreach (var table in query)
                {
                    if (table.Count() < 1)
                    {
                        continue;
                    }
                    // Both counters are reset for each device group. The cavity and fixture
                    // numbers are not reset and carry over from the previous group.
                    int nTempCout = 0;
                    UInt16 devid = 0;
                    nDeviceCount = 0;
                    foreach (var cannelItem in table)
                    {
                        if (!cannelItem.IsOnline)
                        {
                            continue;
                        }
                        //实际工作模式
                        if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.BY)
                        {
                            if (cannelItem.WorkTypee.IsProcess())
                            {
                                // Pauses 100 ms for each processing channel, so 200 such channels
                                // add about 20 seconds to one scan.
                                Thread.Sleep(100);
                                uint nProtected = cannelItem.PrtCode;
                                // With second-protection alarms on, a channel whose PrtCode is in
                                // the listed set gets its own line and is not added to the fixture
                                // count, because of the continue.
                                if (bSecondPrt)
                                {

                                    if (((nProtected == 253) || (nProtected == 254) || (nProtected == 255) || (nProtected == 256)) ||
                                        (((nProtected == 257) || (nProtected == 258)) || (nProtected == 286)) || (nProtected == 287))
                                    {
                                        strMsg += string.Format("通道发生二次保护，保护通道为{0}-{1}-{2}", cannelItem.DevID, cannelItem.UnitID, cannelItem.ChlID);
                                        strMsg += "\r\n";
                                        continue;
                                    }
                                }
                                // When counting is enabled, devid keeps the DevID of the last
                                // counted channel, and that value appears in the fixture message.
                                if (bPrtCount)
                                {
                                    nTempCout++;
                                    devid = cannelItem.DevID;
                                }
                            }
                        }
                        else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.BP)
                        {
                            // BP mode counts every processing channel of the device, whatever its
                            // PrtCode.
                            if (cannelItem.WorkTypee.IsProcess())
                            {
                                nDeviceCount++;
                            }
                            // Integer division splits DevID into cavity and fixture numbers. For
                            // example, with DevCountEachPlc 8, DevCountEachFixture 4 and DevID 10,
                            // the cavity is 10/8+1 = 2 and the fixture is (10-8)/4+1 = 1.
                            nCavityId = (cannelItem.DevID) / _miniCellWnd.AutoLineConfig.DevCountEachPlc + 1;
                            nFixtureId = (cannelItem.DevID - (nCavityId - 1) * _miniCellWnd.AutoLineConfig.DevCountEachPlc) / _miniCellWnd.AutoLineConfig.DevCountEachFixture + 1;
                            devid = cannelItem.DevID;

                        }
                    }
                    // The BP alert needs at least one counted channel. For example, with a limit
                    // of 3, a device with 3 processing channels adds a line.
                    if ((nDeviceCount != 0) && (nDeviceCount >= nPrtLimit))
                    {
                        strMsg += string.Format("腔体{0}-{1}的#{2}设备保护通道个数达到设定值，请及时处理", nCavityId, nFixtureId, devid);
                        strMsg += "\r\n";
                    }
                    // The BY alert needs a nonzero limit. nTempCout stays 0 in BP mode, so with a
                    // positive limit this line only appears in BY mode.
                    if ((nPrtLimit != 0) && (nTempCout >= nPrtLimit))
                    {
                        strMsg += string.Format("夹具{0}保护通道个数达到设定值，请及时处理", devid);
                        strMsg += "\r\n";
                    }

                }
                return strMsg;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetProtectChl()" + ex.ToString());
                return "";
            }
        }
        #endregion

        #region 数据推送
        /// <summary>
        /// CreateData runs first. The ini file is written with defaults only when it does not
        /// exist, and its values are then read. If an existing file lacks a key, the default passed
        /// to the read is used. After EVMETO_fnLoadConfigInfo, a DataUpload value of 0 ends the
        /// thread at once. Otherwise each pass sleeps, resends failed data while nUploadCount is
        /// below 3, and then reports.
        /// </summary>
        private void TimeSendDataThread()
        {
            try
            {
                string strIniPath = Common.BTS.ConfigDir() + "\\SHBYD.ini";
                int nScanNext = 6000;
                int nUploadCount = 0;
                CreateData();

                if (!File.Exists(strIniPath))
                {
                    IniFile.Write(strIniPath, "BTS", "SendTime(ms)", "60000");
                    IniFile.Write(strIniPath, "BTS", "Ulr", "http://203.0.113.55:8888/ws/bdms");
                    IniFile.Write(strIniPath, "BTS", "ChlStatus", "http://203.0.113.52:20046");
                    IniFile.Write(strIniPath, "BTS", "TestData", "http://203.0.113.52:20064");
                    IniFile.Write(strIniPath, "BTS", "Log", "0");
                    IniFile.Write(strIniPath, "BTS", "DataUpload", "1");
                    IniFile.Write(strIniPath, "BTS", "StartAndTestID", "1");
                    IniFile.Write(strIniPath, "BTS", "SendDataTime(min)", "360");
                }
                // SendTime is in milliseconds, so the default 60000 gives one pass per minute.
                nScanNext = IniFile.ReadInt(strIniPath, "BTS", "SendTime(ms)", "60000");
                nUpDataTime = IniFile.ReadInt(strIniPath, "BTS", "SendDataTime(min)", "360");
                strUlr = IniFile.Read(strIniPath, "BTS", "Ulr", "http://203.0.113.55:8888/ws/bdms", 1024);
                strChlStatus = IniFile.Read(strIniPath, "BTS", "ChlStatus", "http://203.0.113.52:20046", 1024);
                strTestData = IniFile.Read(strIniPath, "BTS", "TestData", "http://203.0.113.52:20064", 1024);
                nLog = IniFile.ReadInt(strIniPath, "BTS", "Log", "0");
                nUpLoad = IniFile.ReadInt(strIniPath, "BTS", "DataUpload", "1");
                nTestID = IniFile.ReadInt(strIniPath, "BTS", "StartAndTestID", "1");
                EVMETO_fnLoadConfigInfo();
                if (nUpLoad == 0)
                {
                    return;
                }
                while (true)
                {
                    Thread.Sleep(nScanNext);
                    if (nUploadCount < 3)
                    {
                        // Each call sits in its own FuncTime scope, which is disposed when the
                        // call returns or throws.
                        using (new FuncTime("SendFailData", 5000, true))
                        {
                            SendFailData();
                        }
                    }
                    //上报数据
                    using (new FuncTime("RunTimmeSendDataSH", 5000, true))
                    {
                        //上报数据
                        RunTimmeSendDataSH();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SZBYD定时推送线程：{0}", ex.ToString()));
            }
        }


        /// <summary>
        /// Posts channel status to strChlStatus. A response containing "fail" is logged, and
        /// nothing else is done with the result.
        /// </summary>
        private void PostChlStatus(string info)
        {
            if (nLog == 1)
            {
                LogFile.LogHit(info);
            }
            // Only a response containing "fail" counts as an error. A non-success HTTP status
            // returns a "fail" text and is caught by this check.
            string strResult = HttpPostToJsWeb(strChlStatus, info);
            if (strResult.Contains("fail"))
            {
                LogFile.LogErr("PostChlStatus()" + strResult);
                return;
            }

        }

        /// <summary>
        /// Posts test data to strTestData and returns false only when the response text contains
        /// "fail". The check is case-sensitive.
        /// </summary>
        private bool PostData(string info)
        {
            if (nLog == 1)
            {
                LogFile.LogHit(info);
            }
            string strResult = HttpPostToJsWeb(strTestData, info);
            if (strResult.Contains("fail"))
            {
                LogFile.LogErr("PostData()" + strResult);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Sends a blocking POST by waiting on .Result. On a success status it returns the response
        /// body, otherwise a text such as "fail: HTTP 500". Any exception is returned as its text
        /// instead of being thrown, so callers only ever receive a string.
        /// </summary>
        private string HttpPostToJsWeb(string url, string postData)
        {
            try
            {
                String serverResp = string.Empty;
                // Adds TLS 1.0 and 1.2 to the process-wide protocols for https URLs, which affects
                // every later ServicePointManager connection in the process.
                if (url.StartsWith("https"))
                {
                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls | SecurityProtocolType.Tls12;
                }
                //发送web请求,并获得返回值
                HttpContent httpContent = new StringContent(postData);
                // Replaces the text/plain type that StringContent sets by default, so the server
                // sees JSON.
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                HttpClient httpClient = new HttpClient();
                HttpResponseMessage hrm = httpClient.PostAsync(url, httpContent).Result;
                if (hrm.IsSuccessStatusCode)
                {
                    serverResp = hrm.Content.ReadAsStringAsync().Result;
                    return serverResp;
                }
                else
                {
                    return "fail: HTTP " + (int)hrm.StatusCode;
                }
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        /// <summary>
        /// Builds a per-device map from "unit-channel" keys to test IDs and stores it in
        /// StepEdit.DicTestID under devid. It returns false when GetBeginTest yields nothing, when
        /// the service reports anything but success, or on any exception. In all of those cases the
        /// stored map is left unchanged.
        /// </summary>
        private bool GetTestID(ushort devid, string strIP)
        {
            try
            {
                String strPostdata = GetBeginTest(devid, strIP);
                if (string.IsNullOrWhiteSpace(strPostdata))
                {
                    return false;
                }
                if (nLog == 1)
                {
                    LogFile.LogHit(strPostdata);
                }
                Dictionary<string, string> tempDic = new Dictionary<string, string>();
                // When BarcodeLength is 2, no web call is made and a fixed local map is used
                // instead.
                if ((this._sysConfig.sysSet.BarcodeLength == 2))
                {
                    int groupId = 0;
                    int itemIndex = 0;
                    // 40 entries in groups of 8. For example, i=0 gives "1-1" to "0", i=9 gives
                    // "2-2" to "9", and i=39 gives "5-8" to "39".
                    for (int i = 0; i < 40; i++)
                    {
                        groupId = i / 8 + 1;
                        itemIndex = (i) % 8 + 1;
                        string key = groupId.ToString() + "-" + itemIndex.ToString();
                        tempDic.Add(key, i.ToString());
                    }
                }
                else
                {
                    var client = new WbsImplService();
                    client.Url = strUlr;
                    String result = client.MyStart(strPostdata);
                    // The reply must be a JSON object with a "result" key. A failed cast or a
                    // missing key throws into the catch.
                    JObject jsonData = (JObject)(JsonConvert.DeserializeObject(result));
                    string strResult = jsonData["result"].ToString();
                    if (strResult.Equals("success"))
                    {
                        JArray parameterJson = (JArray)JsonConvert.DeserializeObject(jsonData["parameters"].ToString());

                        for (int i = 0; i < parameterJson.Count; i++)
                        {
                            string key = parameterJson[i]["UNIT"].ToString() + "-" + parameterJson[i]["PASSAGE"].ToString();
                            // Keys are built from UNIT and PASSAGE. A repeated pair makes Add
                            // throw, so the whole map is dropped and the method returns false.
                            tempDic.Add(key, parameterJson[i]["TASKID"].ToString());
                        }
                    }
                    else
                    {
                        LogFile.LogErr(strResult);
                        return false;
                    }
                }

                // An existing map for the device is replaced as a whole, not merged.
                if (StepEdit.DicTestID.ContainsKey(devid))
                {
                    StepEdit.DicTestID[devid] = tempDic;
                }
                else
                {
                    StepEdit.DicTestID.Add(devid, tempDic);
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetTestID()" + ex.ToString());
                return false;
            }
        }

        #endregion

        private int _runThreadCount = 0;
        private int nMouseCoordinates_x, nMouseCoordinates_y;

        /// <summary>
        /// 通道预览界面右键菜单
        /// </summary>
        private ContextMenuStrip _contextMenuStripChlView;

        private NwCaliUI.NwCaliUI _nwCaliUIWnd;

        /// <summary>
        /// 服务端路径
        /// </summary>
        static string TFTPServerDirectory = Environment.CurrentDirectory + "\\tftp\\firmware";

        private TftpServer _TftpServer;

        /// <summary>
        /// Form fields for menu buttons, dock sites, tab panels, the device tree, status labels,
        /// context menus and image lists.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelChlView;
        private DevComponents.DotNetBar.ButtonItem btnMenuHelp;
        private DevComponents.DotNetBar.ButtonItem btnAbout;
        private DevComponents.DotNetBar.ButtonItem btnMenuSettings;
        private DevComponents.DotNetBar.ButtonItem btnExit;
        private DevComponents.DotNetBar.ButtonItem btnMenuFile;
        private DevComponents.DotNetBar.Bar frmMenu;
        public DevComponents.DotNetBar.DotNetBarManager dotNetBarManagerDev;
        private DevComponents.DotNetBar.DockSite barBottomDockSiteDev;
        private DevComponents.DotNetBar.DockSite barLeftDockSiteDev;
        private DevComponents.DotNetBar.Bar barDevTree;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerDevTree;
        private DevComponents.DotNetBar.TabControl tabControlDevTree;
        private DevComponents.DotNetBar.TabControlPanel tabPanelCurr;
        private DevComponents.DotNetBar.TabItem tabItemCurr;
        private DevComponents.DotNetBar.TabControlPanel tabPanelHis;
        private System.Windows.Forms.Panel panelHisSetting;
        private DevComponents.DotNetBar.TabItem tabItemHis;
        private System.Windows.Forms.ImageList imageListCurrHis;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemDevTree;
        private DevComponents.DotNetBar.DockSite barRightDockSiteDev;
        private DevComponents.DotNetBar.DockSite dockSite4Menu;
        private DevComponents.DotNetBar.DockSite dockSite1Menu;
        private DevComponents.DotNetBar.DockSite dockSite2Menu;
        private DevComponents.DotNetBar.DockSite dockSite3Menu;
        private DevComponents.DotNetBar.DockSite barTopDockSiteDev;
        private DevComponents.DotNetBar.ButtonItem btnLanguage;
        private DevComponents.DotNetBar.ButtonItem btnChineseSimplified;
        private DevComponents.DotNetBar.ButtonItem btnEnglish;
        private DevComponents.DotNetBar.ButtonItem btnUser;
        private DevComponents.DotNetBar.ButtonItem btnLogin;
        private DevComponents.DotNetBar.ButtonItem btnPwd;
        private DevComponents.DotNetBar.ButtonItem btnLoginOut;
        private DevComponents.DotNetBar.ButtonItem btnUserManager;
        private DevComponents.DotNetBar.ButtonItem btnPrtSet;
        private DevComponents.DotNetBar.ButtonItem btnFlowSet;
        private System.Windows.Forms.Panel panelChlColor;
        private DevComponents.DotNetBar.PanelEx panelColorChg;
        private DevComponents.DotNetBar.ButtonX btnView;
        private System.Windows.Forms.ImageList imageListView;
        /// <summary>
        /// Tree control together with its connector, element styles and fixed nodes.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTree1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.Node node2;
        private DevComponents.AdvTree.Node node3;
        private DevComponents.AdvTree.Node node4;
        private DevComponents.AdvTree.Node node5;
        private DevComponents.AdvTree.Node node6;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.Bar barStatusCurrent;
        private DevComponents.DotNetBar.LabelItem labelItemHttp;
        private System.Windows.Forms.Panel panelCurrent;
        private System.Windows.Forms.Panel panelHistory;
        private DevComponents.DotNetBar.Bar batStatusHistory;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        /// <summary>
        /// Right-click menu for the device tree and its server and device items.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDevTree;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemAddSvr;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemDelSvr;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChlColor;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemChlColorUndo;
        private System.Windows.Forms.ImageList imageListOnline;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.DotNetBar.ButtonItem btnSystemSetting;
        private System.Windows.Forms.Panel panelViewList;
        private System.Windows.Forms.Panel panelViewGrad;
        private System.Windows.Forms.Panel panelViewTeam;
        /// <summary>
        /// These two view panels are PanelChlView controls, while the other view panels are plain
        /// panels.
        /// </summary>
        private BTS.ChlView.PanelChlView panelViewSmall;
        private BTS.ChlView.PanelChlView panelViewMiddle;
        private DevComponents.DotNetBar.ButtonItem btnDownload;
        /// <summary>
        /// Menu for the notification icon, holding the exit item.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEixt;
        private DevComponents.DotNetBar.ButtonItem btnDownloadLog;
        private DevComponents.DotNetBar.ButtonItem btnZoom;
        private DevComponents.DotNetBar.ButtonItem btnDisplay;
        private DevComponents.DotNetBar.ButtonItem btnBeep;
        private System.Windows.Forms.ImageList imageListBeep;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemDelOfflineDev;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemDelAllOfflineDev;
        /// <summary>
        /// Context menu items for the zwj and xwj units: restore, restart, view, clear alarm,
        /// version and update entries.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemRestoreZwjStatus;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemRestartZwj;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemViewZwjXwj;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemClearAlarm;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemVersion;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUpdateZwjAll;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUpdateXwjAll;
        private System.Windows.Forms.Panel panelPief;
        private DevComponents.DotNetBar.LabelItem lblItemSelectChlCount;
        private DevComponents.DotNetBar.ButtonItem btnChineseTraditional;
        private DevComponents.DotNetBar.ButtonItem btnKorean;
        private DevComponents.DotNetBar.ButtonItem btnBuildTest;
        private DevComponents.DotNetBar.ButtonItem btnBtsDa;
        private DevComponents.DotNetBar.ButtonItem btnExport;
        private DevComponents.DotNetBar.ButtonItem btnTool;
        private DevComponents.DotNetBar.ButtonItem btnRegedit;
        private DevComponents.DotNetBar.ButtonItem btnCheckVersion;
        private DevComponents.DotNetBar.ButtonItem btnTip;
        private DevComponents.DotNetBar.ButtonItem btnAuthorityMode;
        private DevComponents.DotNetBar.ButtonItem btnAuthorityLocalMode;
        private DevComponents.DotNetBar.ButtonItem btnAuthorityServiceMode;
        private System.Windows.Forms.Panel panelView;
        private DevComponents.DotNetBar.ButtonItem btnGlobalPrt;
        private DevComponents.DotNetBar.ButtonItem btnZwjList;
        private System.Windows.Forms.ToolStripMenuItem MenuItemModifyRemark;
        private DevComponents.DotNetBar.LabelItem labelItemCurrentUser;
        private DevComponents.DotNetBar.LabelItem labelItemCurrUserHis;
        private DevComponents.DotNetBar.ButtonItem btnDelHisData;
        private DevComponents.DotNetBar.ButtonItem btnBackup;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblTraySN;
        /// <summary>
        /// Context menu for the combination map, with add and modify items.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCombMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAddCombMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemModifyCombMap;
        private DevComponents.DotNetBar.ButtonItem btnEmail;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemViewMESBind;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDevManager;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSvrConfig;
        private DevComponents.DotNetBar.ButtonItem btnBtsDaEx;
        private DevComponents.DotNetBar.ButtonItem btnViewHelp;
        private DevComponents.DotNetBar.ButtonItem btnCali;
        /// <summary>
        /// Further update entries for zwj and xwj units, alongside the update-all items above.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUpdateZwj3X;
        private DevComponents.DotNetBar.ButtonItem btnPan;
        private System.Windows.Forms.ImageList imageListWarning;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUpdateZwjEx;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUpdateXwjEx;
    }
}
