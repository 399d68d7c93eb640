/*
 * Serves a TCP command API and a UDP real-time data feed for the channels of the client registered
 * under the loopback address. Start wires the TCP server events, finds that client, and restores
 * per-channel flow GUIDs and the last UDP target from an INI file. Incoming TCP bytes go through
 * DealSocketMessage and AnalysisCmd, which decode a command packet and queue it on the server
 * socket. DealResponse then routes it to a Send*Resp handler, which acts on channels and sends the
 * same packet back re-encoded as the reply. A 4-second timer builds one real-time packet per
 * online channel that has a flow GUID and sends it to every UDP target; _dicFlowGuid is shared
 * with the start handler under _mutexGuid, and INI access is serialized by _mutexReadFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using Network;
using Common;
using System.Runtime.InteropServices;
using System.IO;
using NetworkBase;
using System.Windows.Forms;
using BTSCS;

namespace BTS.PipeAPI
{
    public class ServerManager
    {

        /// <summary>
        /// TCP server created in Start with the configured port. Every reply in the Send*Resp
        /// handlers is written back through it to the socket the request came from.
        /// </summary>
        private ServerSocket _socket = null;
        /// <summary>
        /// Holds the most recently created UDP sender, whether it came from the INI restore in
        /// Start or from NewConnectionFun. Sends never use this field directly: they walk
        /// _dicIpToSocketUdp, where each sender is also stored.
        /// </summary>
        private SocketUdp _socketUdp = null;

        private Dictionary<string, Client> _dicClient = null;

        /// <summary>
        /// Result sink for the current start request. SendDevStartResp clears and refills ListChnl,
        /// SendStartStep reports back into it, and TryStartChl polls it until every entry is
        /// Finished, so only one start request's channels are tracked at a time.
        /// </summary>
        private MesResult _mesRes = new MesResult();
        private SysConfigParam _sysConfig = null;

        /// <summary>
        /// Dotted version string; GetSwjVer splits it into the four version bytes of the
        /// device-query reply.
        /// </summary>
        private string _ProductVersion = null;
        //设置本机对应Client
        private Client _client = null;

        /// <summary>
        /// Key is Channel.ToString(). A channel is pushed over UDP only while it has an entry here.
        /// Values read from the INI file are padded to at least 40 chars; values from a start
        /// request are the packet's FlowGuid array as received.
        /// </summary>
        private Dictionary<string, char[]> _dicFlowGuid = new Dictionary<string, char[]>();
        //记录动作防止出现两条相同完成消息ID的动作是否执行
        private Dictionary<Client, bool> _dicActionAddCheck = new Dictionary<Client, bool>();
        //记录此次启动的通道的起始时间
        private Dictionary<Channel, string> _dicChnlStartTime = new Dictionary<Channel, string>();
        //记录上抛IP与Udp映射
        private Dictionary<string, SocketUdp> _dicIpToSocketUdp = new Dictionary<string, SocketUdp>();

        /// <summary>
        /// Last parameter string logged per channel in the 启动贵州贵安模式 mode. It only decides whether a
        /// log line is written, never what is sent.
        /// </summary>
        private Dictionary<string, string> _dicChlThrowParam = new Dictionary<string, string>();
        //CATL首次最终截止容量字典
        private Dictionary<string, Dictionary<string, float>> _dicChlFirstCapValue = new Dictionary<string, Dictionary<string, float>>();
        //CATL首次最终截止容量工步字典
        private Dictionary<string, List<AldetorFirstEndCap>> _dicChlFirstCapStep = new Dictionary<string, List<AldetorFirstEndCap>>();

        /// <summary>
        /// Guards _dicFlowGuid so the timer can copy it while TryStartChl writes new GUIDs from a
        /// TCP handler thread.
        /// </summary>
        private object _mutexGuid = new object();
        /// <summary>
        /// Serializes reads and writes of the Chnl2Guid INI file, which Start, TryStartChl,
        /// OnUpdateChlInfo and NewConnectionFun all touch.
        /// </summary>
        private object _mutexReadFile = new object();

        /// <summary>
        /// The timer is set to a 4000 ms interval with AutoReset, so it fires repeatedly. Setting
        /// Enabled to false and then calling Start() leaves it running from construction. Ticks
        /// before Start has found the loopback client return at once, because _client is still
        /// null.
        /// </summary>
        public ServerManager()
        {
            tmr.Elapsed += new System.Timers.ElapsedEventHandler(OnTmrTrg);

            tmr.Interval = 4000;
            tmr.AutoReset = true;

            tmr.Enabled = false;
            tmr.Start();
        }

        /// <summary>
        /// Dereferences _socket directly, so it is meant to be called after Start has created the
        /// server socket. The timer is stopped after the socket is disposed.
        /// </summary>
        public void Dispose()
        {
            _socket.Dispose();
            tmr.Stop();
        }

        /// <summary>
        /// Eight ushort fields in the order of the Win32 SYSTEMTIME structure. The struct is passed
        /// by ref to the kernel32 SetLocalTime and GetLocalTime imports, so the field order and
        /// types must not change.
        /// </summary>
        public struct SYSTEMTIME
        {

            public ushort wYear;

            public ushort wMonth;

            public ushort wDayOfWeek;

            public ushort wDay;

            public ushort wHour;

            public ushort wMinute;

            public ushort wSecond;

            public ushort wMilliseconds;

            /// <summary>
            /// 根据DateTime更新Systime
            /// </summary>
            public void FromDateTime(DateTime time)
            {
                wYear = (ushort)time.Year;
                wMonth = (ushort)time.Month;
                // DayOfWeek casts to 0 for Sunday through 6 for Saturday, the same numbering the
                // Win32 structure uses.
                wDayOfWeek = (ushort)time.DayOfWeek;
                wDay = (ushort)time.Day;
                wHour = (ushort)time.Hour;
                wMinute = (ushort)time.Minute;
                wSecond = (ushort)time.Second;
                wMilliseconds = (ushort)time.Millisecond;
            }

            /// <summary>
            /// wDayOfWeek is ignored when rebuilding. Out-of-range fields, such as a zero month,
            /// make the DateTime constructor throw ArgumentOutOfRangeException.
            /// </summary>
            public DateTime ToDateTime()
            {
                return new DateTime(
                wYear, wMonth, wDay, wHour, wMinute, wSecond, wMilliseconds);
            }

            /// <summary>
            /// Static convenience form that forwards to the instance method.
            /// </summary>
            public static DateTime ToDateTime(SYSTEMTIME time)
            {
                return time.ToDateTime();
            }
        }

        /// <summary>
        /// 设置系统时间
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern bool SetLocalTime(ref SYSTEMTIME Time);

        /// <summary>
        /// 获取系统时间
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern void GetLocalTime(ref SYSTEMTIME Time);


        /// <summary>
        /// System.Timers.Timer raises Elapsed on thread-pool threads. OnTmrTrg can therefore run
        /// alongside socket handlers, and with AutoReset a slow tick can overlap the next one.
        /// </summary>
        System.Timers.Timer tmr = new System.Timers.Timer();

        /// <summary>
        /// 定时上抛通道实时数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTmrTrg(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The whole tick is wrapped so that any exception, including a bad start-time string
            // or a file error, is logged instead of escaping on the timer thread. The rest of the
            // channels in that tick are then skipped.
            try
            {
                if (_client == null)
                {
                    return;
                }

                // Only channels of device type _5V_200A on the loopback client are reported.
                List<Channel> listChl = _client.LookForAllChls(DevType.type._5V_200A);
                if (listChl.Count > 0)
                {
                    Dictionary<string, char[]> dicFlowGuid;

                    // Copies the dictionary under the lock so the loop below reads a stable
                    // snapshot while TryStartChl may add GUIDs on another thread.
                    lock (_mutexGuid)
                    {
                        dicFlowGuid = new Dictionary<string, char[]>(_dicFlowGuid);
                    }

                    short u16CountInGroup = 0;
                    foreach (var p in listChl)
                    {
                        // An offline channel loses its cached first-end-capacity data. When it
                        // comes back it must be read again from the database and the NDC file.
                        if (p.IsOnline == false)
                        {
                            _dicChlFirstCapValue.Remove(p.ToString());
                            _dicChlFirstCapStep.Remove(p.ToString());
                            continue;
                        }

                        // A fresh packet per channel. Each carries exactly one record and is sent
                        // on its own.
                        NetworkBase.PacketRealtimeData ret = new NetworkBase.PacketRealtimeData();
                        //设置为Ip
                        ret.Ip = (int)StrChg.GetIpFromStr(p.Dev.IP);

                        // Channels that have never been started through this API, or whose GUID
                        // was never persisted, are skipped entirely.
                        if (dicFlowGuid.ContainsKey(p.ToString()))
                        {
                            double currScale = 1;
                            // GetCurrRange yields the step current range, or the parallel charge
                            // range when that is zero. Current, capacity, energy and first-end
                            // capacity are all divided by the resulting scale.
                            currScale = Unit.GetCurrScale(GetCurrRange(p), p.DevType);
                            
                            Dictionary<string, float> dicThrowParam = new Dictionary<string, float>();

                            string strParam = string.Empty;
                            List<string> listParam = new List<string>();
                            string strColumn = string.Empty;


                            // Each virtual aux channel's raw bytes are decoded into name-to-float
                            // entries. A later aux channel overwrites an earlier one that produced
                            // the same key.
                            foreach (CLabVirtualAuxChl var in p.ListCLabVirtualAuxChl)
                            {
                                if (var.ListData.Count() != 0)
                                {
                                    GetThrowParam(var.ListData, ref dicThrowParam);
                                }
                            }

                            // First-end-capacity values are added only in this start mode and only
                            // while the channel is in end or pause status. In any other status the
                            // caches are cleared (see the else branch), so a new run is measured
                            // afresh.
                            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.启动贵州贵安模式)
                            {

                                if (p.WorkTypee == WorkType.type.MACHINE_END_STATUS || p.WorkTypee == WorkType.type.MACHINE_PAUSE_STATUS)
                                {
                                    //需要上抛最终截止容量时候，仍未获取到通道首次最终截止容量，尝试获取
                                    List<AldetorFirstEndCap> listAldetorFirstEndCap = null;
                                    // The list of steps whose capacity must be reported is loaded
                                    // once per channel from the step XML stored in the database.
                                    // If the XML or step is missing, nothing is cached and the
                                    // lookup repeats on the next tick.
                                    if (!_dicChlFirstCapStep.TryGetValue(p.ToString(), out listAldetorFirstEndCap))
                                    {
                                        StepStartXmlInfo stepStart = MySql.GetXmlInfoFromSql(p.SvrIP, (byte)p.DevType, p.DevID, p.UnitID, p.ChlID, 0);
                                        Step step = null;
                                        if (stepStart != null)
                                        {
                                            step = stepStart.GetStep();
                                        }

                                        if (step != null)
                                        {
                                            // An empty list is cached when the step has no such
                                            // entries. This stops further database lookups, and
                                            // the Count check below then skips the capacity
                                            // statistics.
                                            listAldetorFirstEndCap = new List<AldetorFirstEndCap>();
                                            if (step.AldetorFirstEndCapStepList != null)
                                            {
                                                listAldetorFirstEndCap.AddRange(step.AldetorFirstEndCapStepList);
                                            }

                                            _dicChlFirstCapStep[p.ToString()] = listAldetorFirstEndCap;
                                        }
                                    }

                                    //需要统计首次最终截止容量
                                    if (listAldetorFirstEndCap != null && listAldetorFirstEndCap.Count > 0)
                                    {
                                        Dictionary<string, float> dicTmp = null;
                                        // Once computed, the values stay cached until the channel
                                        // leaves end or pause status or goes offline, so the NDC
                                        // file is read at most once per run.
                                        if (!_dicChlFirstCapValue.TryGetValue(p.ToString(), out dicTmp))
                                        {
                                            string ndcFilePath = MySql.GetNdcPath(p, 0);

                                            Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile();
                                            ndcFile.FilePathMain = ndcFilePath;
                                            // A file that will not open, or that holds no data
                                            // rows, is logged and leaves dicTmp null. Nothing is
                                            // cached, so the next tick tries again.
                                            if (ndcFile.OpenFile(true, false) == false)
                                            {
                                                LogFile.LogErr("打开NDC文件失败：" + ndcFilePath);
                                            }
                                            else if (ndcFile.DataCount(0, 0) <= 0)
                                            {
                                                LogFile.LogErr("打开NDC文件失败：" + ndcFilePath);
                                            }
                                            else
                                            {
                                                // Values are computed only after the database
                                                // reports the NDC upload as finished. Before that
                                                // nothing is cached and the check repeats on later
                                                // ticks.
                                                if (MySql.IsNdcUploadFinsh(ndcFile, p.ToString(false), p.SvrIP, p.DevType, "log_code"))
                                                {
                                                    dicTmp = new Dictionary<string, float>();
                                                    // Remembers each step ID the first time it appears
                                                    // across cycles. The value taken is therefore from
                                                    // its first occurrence: if step 5 appears in cycles
                                                    // 1, 2 and 3, only cycle 1's capacity is used.
                                                    List<uint> listPassedStepId = new List<uint>();

                                                    // Per-cycle statistics on main-channel data only
                                                    // (Aux is false), giving each cycle's list of steps
                                                    // with their capacities.
                                                    Common.Ndc.NdcFile.CycleStatisticsCnd cnd = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                                                    cnd.Aux = false;
                                                    cnd.CycleMode = new SysCycleMode();
                                                    cnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.PerCycle;
                                                    var listCy = ndcFile.CycleStatisticsEx(cnd);
                                                    foreach (Common.Nda.Curve.CycleParam v in listCy)
                                                    {
                                                        foreach (var vs in v.ListStep)
                                                        {
                                                            if (listPassedStepId.Contains(vs.StepID))
                                                            {
                                                                //已经遍历过的工步不再遍历
                                                                continue;
                                                            }

                                                            // Every configured entry with the matching StepID
                                                            // gets the value under its own parameter name, so
                                                            // two names can share one step.
                                                            foreach (AldetorFirstEndCap cap in listAldetorFirstEndCap)
                                                            {
                                                                if (cap.StepID == vs.StepID)
                                                                {
                                                                    double value = vs.Cap;
                                                                    //CATL电流上抛电流需完整量程内容一致
                                                                    value = SystemUnit.ToDisplayValue(value, Unit.UnitIndex.MilliAh) / currScale;

                                                                    dicTmp[cap.ParaName] = (float)value;
                                                                }
                                                            }
                                                            
                                                            listPassedStepId.Add(vs.StepID);
                                                        }
                                                    }

                                                    // Stored even when empty. An empty result is then
                                                    // final for this run, because the merge below needs
                                                    // at least one entry.
                                                    _dicChlFirstCapValue[p.ToString()] = dicTmp;
                                                }
                                            }
                                            // Runs for every branch once the file object exists,
                                            // whether opening succeeded or not.
                                            ndcFile.CloseFile();
                                        }

                                        // First-end-capacity entries overwrite aux entries that
                                        // have the same key.
                                        if (dicTmp != null && dicTmp.Count > 0)
                                        {
                                            foreach (var vv in dicTmp)
                                            {
                                                dicThrowParam[vv.Key] = vv.Value;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    _dicChlFirstCapValue.Remove(p.ToString());
                                    _dicChlFirstCapStep.Remove(p.ToString());
                                }

                            }

                            // Builds text such as {A3:1.5,BN:0}. The float part is formatted with
                            // the current culture, and an empty result becomes "{}".
                            if (dicThrowParam.Count() != 0)
                            {
                                foreach (var dic in dicThrowParam)
                                {
                                    strColumn = string.Format("{0}:{1}", dic.Key, dic.Value);
                                    listParam.Add(strColumn);
                                }
                                strParam = "{" + string.Join(",", listParam) + "}";
                            }
                            else
                            {
                                strParam = "{}";
                            }

                            // The timer logs only the first parameter string of a channel and any
                            // later change, keeping the log quiet while values are steady.
                            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.启动贵州贵安模式)
                            {
                                string strFg = new string(dicFlowGuid[p.ToString()]);
                                if (!_dicChlThrowParam.ContainsKey(p.ToString()))
                                {
                                    LogFile.LogHit(string.Format("(首次上抛参数)通道{0}上抛参数:{1};FlowGuid:{2}", p.ToString(),strParam,strFg));
                                    _dicChlThrowParam.Add(p.ToString(), strParam);
                                }
                                else if (strParam != _dicChlThrowParam[p.ToString()])
                                {
                                    LogFile.LogHit(string.Format("(上抛参数有变化)通道{0}上抛参数:{1};FlowGuid:{2}", p.ToString(), strParam, strFg));
                                    _dicChlThrowParam[p.ToString()] = strParam;
                                }

                            }

                            StructRealTimeData rt = new StructRealTimeData();

                            // Packs unit and zero-based channel into one index: unit 2, channel 5
                            // gives 4 + 2000 = 2004. The start, stop and similar handlers decode
                            // the same form with % 1000 and / 1000, then add 1, and MesResult
                            // matches it too.
                            rt.ChnlIndex = (short)(p.ChlID - 1 + (p.UnitID) * 1000);
                            rt.Status = WorkTypeChange(p.WorkTypee, p.StepType);

                            // Start time comes from the value OnTestIDStart fetched from the
                            // database. It is sent as seconds from the local-time rendering of
                            // 1970-01-01, or 0 when no start time is recorded for this channel
                            // object.
                            if (_dicChnlStartTime.ContainsKey(p) && !string.IsNullOrWhiteSpace(_dicChnlStartTime[p]))
                            {
                                // The stored string is parsed with the current culture. A string
                                // that does not parse throws and ends the whole tick through the
                                // outer catch.
                                DateTime begintime = Convert.ToDateTime(_dicChnlStartTime[p]);
                                rt.StartTime = (begintime - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalSeconds;
                            }
                            else
                            {
                                rt.StartTime = 0;
                            }

                            // Test and total times are passed through unscaled.
                            rt.TimeCost = p.TestTime;

                            rt.TotalTime = p.TotalTime;
                            rt.CircleIndex = (int)p.Cycle;
                            rt.FlowIndex = 0;
                            rt.StepIndex = (int)p.StepID;
                            rt.StepName = StepTypeChange(p.StepType);
                            rt.FlowBatteriesVol = SystemUnit.ToDisplayValue(p.Volt, Unit.UnitIndex.MilliV);
                            rt.Current = SystemUnit.ToDisplayValue(p.Curr, Unit.UnitIndex.MilliA) / currScale;
                            // Only the first aux channel's temperature is reported. Without aux
                            // channels the field keeps its default value.
                            if (p.ListAuxChl.Count > 0)
                            {
                                rt.FlowBatteriesTem = SystemUnit.ToDisplayValue((float)p.ListAuxChl[0].Temp, Unit.UnitIndex.Temperature);
                            }

                            rt.Capacity = SystemUnit.ToDisplayValue(p.Cap, Unit.UnitIndex.MilliAh) / currScale;
                            rt.Energy = SystemUnit.ToDisplayValue(p.Eng, Unit.UnitIndex.MilliWh) / currScale;
                            rt.InterResis = 0;
                            // Fills the AC and DC warning fields from the protection code. Both
                            // are zero unless the channel is in an error status.
                            ProtectCodeInput(p.PrtCode, ref rt.ACWaring, ref rt.DCWaring, p.WorkTypee);
                            rt.CircleChargeCap = 0;
                            rt.CircleChargeEnergy = 0;
                            rt.CircleDisChargeCap = 0;
                            rt.CircleDisChargeEnergy = 0;
                            // The GUID array is placed into the record as it is; a GUID that came
                            // from a start packet is not padded here.
                            rt.FlowGuid = dicFlowGuid[p.ToString()];

                            //JIRA BTSA1-2010
                            rt.ParaList = strParam.PadRight(1024).ToCharArray();

                            ret.ListRetMes.Add(rt);

                            u16CountInGroup++;

                            // Encoded once, and the same bytes go to every registered UDP target.
                            ret.ChnlNums = 1;
                            List<byte> listSend = new List<byte>();
                            ret.Encode(listSend);

                            foreach (KeyValuePair<string, SocketUdp> udp in _dicIpToSocketUdp)
                            {
                                if (udp.Value != null)
                                {
                                    udp.Value.SendMes(listSend);
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public void Start(Dictionary<string, Client> dicClient, SysConfigParam sysConfig, string strProductVersion)
        {
            try
            {
                _dicClient = dicClient;
                _sysConfig = sysConfig;
                _ProductVersion = strProductVersion;

                // The port number is passed as a string.
                _socket = new ServerSocket("" + _sysConfig.sysSet.PortTCP);
                _socket.NewAcceptMsg += new SocketBase.NetMsg(NewConnectionFun);
                _socket.DealRevData += new Action<List<byte>, Socket>(DealSocketMessage);
                _socket.CloseSocket += new Action<Socket>(CloseSocketConnection);
                // actionDealResp is how queued command packets come back to be answered (see
                // AnalysisCmd).
                _socket.actionDealResp += new Action<PacketFC, Socket>(DealResponse);

                LogFile.LogHit(string.Format("启动TCP-API", new object[] { }));

                // Only this loopback client feeds the timer and accepts start, stop and other
                // commands.
                _client = LookForClient("127.0.0.1");
                if (_client == null)
                {
                    return;
                }

                // Subscribes to start and channel-update events so start times and flow GUIDs stay
                // current.
                _client.OnLineMsg += new NetMsg(_client_OnLineMsg);

                string strUdpIp = string.Empty;
                // The same INI path is built in TryStartChl, OnUpdateChlInfo and NewConnectionFun;
                // all of them must agree on it.
                string iniFileName = Common.BTS.ConfigDir() + "\\" + "CLabApi_" + "Chnl2Guid" + ".ini";

                foreach (var p in from p in _client.LookForAllChls(DevType.type._5V_200A) select p)
                {
                    lock (_mutexReadFile)
                    {
                        strUdpIp = IniFile.Read(iniFileName, "Chnl2Guid", p.ToString(), "", 1024);
                    }

                    if (strUdpIp != "")
                    {
                        // Restores GUIDs saved by TryStartChl, so channels started before a
                        // restart keep being reported. An empty read means the channel has no GUID
                        // and stays unreported.
                        _dicFlowGuid[p.ToString()] = strUdpIp.PadRight(40).ToCharArray();
                        LogFile.LogHit(string.Format("Start 通道{0} FlowGuid:{1}", p.ToString(),new string(_dicFlowGuid[p.ToString()])));
                    }
                }

                lock(_mutexReadFile)
                {
                    strUdpIp = IniFile.Read(iniFileName, "Chnl2Guid", "UDP_IP", "", 1024);
                }

                // UDP_IP is the last TCP peer saved by NewConnectionFun. Restoring it resumes UDP
                // pushes before any API client reconnects.
                if (!string.IsNullOrEmpty(strUdpIp))
                {
                    _socketUdp = new SocketUdp(strUdpIp, "" + _sysConfig.sysSet.PortUDP);
                    _socketUdp.CloseSocket += new Action<SocketUdpBase>(CloseSocketConnectionUdp);
                    _dicIpToSocketUdp[strUdpIp] = _socketUdp;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ServerManager.Start:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Exact string match on the IP key, returning null when absent. Start must have set
        /// _dicClient first.
        /// </summary>
        public Client LookForClient(string strIP)
        {
            if (_dicClient.ContainsKey(strIP))
            {
                return _dicClient[strIP];
            }

            return null;
        }
        /// <summary>
        /// Heartbeat: the decoded packet is re-encoded and sent straight back to the same socket.
        /// </summary>
        private void SendLifeFrame(PacketFC packet, Socket so)
        {
            PacketLifeFrmae s = packet as PacketLifeFrmae;

            List<byte> data = new List<byte>();
            s.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// ts.Time is taken as seconds after the local rendering of 1970-01-01. The OS clock is set
        /// from it; Code is 0 on success and -1 on failure, and the same packet is sent back as the
        /// reply.
        /// </summary>
        private void SendTimeSyncResp(PacketFC packet, Socket so)
        {
            SYSTEMTIME systemTime = new SYSTEMTIME();
            PacketTimeSync ts = packet as PacketTimeSync;
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            DateTime toNow = dtStart.AddSeconds(ts.Time);
            systemTime.FromDateTime(toNow);
            bool timeSet = false;
            try
            {
                // SetLocalTime returns false when the OS refuses the change, for example without
                // the system-time privilege, and that also leads to Code -1.
                timeSet = SetLocalTime(ref systemTime);
            }
            catch (TypeLoadException ex)
            {
                // No Kernel32 (Mono on Linux): the clock is not set, as when the call fails.
                LogFile.LogErr("ServerManager::SendTimeSyncResp:" + ex.Message);
            }
            if (timeSet)//设置本地时间
            {
                ts.Code = 0;

                {
                    //从all client return all device
                    List<Device> ieDevices = null ;
                    // ieDevices is replaced on each connected client. Only the devices of the last
                    // connected client in enumeration order reach the loop below.
                    foreach (var client in _dicClient)
                    {
                        if (client.Value.Connected)
                        {
                            ieDevices = client.Value.LookForAllDev(DevType.type._5V_200A);
                        }
                    }
                    if ( ieDevices != null)
                    {
                        foreach (var dev in ieDevices)
                        {
                            // Online devices are left alone. Each offline one triggers a set-RTC
                            // request through SetZwjTimeSync.
                            if (!dev.IsOnline)//设备离线时重新设定专利机的时间，设备在线时不设置
                            {
                                SetZwjTimeSync(dev.DevType, dev.DevID);
                            }
                        }
                    }

                }
            }
            else
            {
                ts.Code = -1;
            }
            List<byte> data = new List<byte>();
            ts.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// Sends the set-RTC request for this device type and ID through every client in the
        /// dictionary, whether or not it is connected.
        /// </summary>
        public void SetZwjTimeSync(Common.DevType.type devType, ushort sDevID)
        {
            foreach (var client in _dicClient)
            {
                client.Value.SendSetRtc(devType, sDevID);
            }

        }
        /// <summary>
        /// Builds the device list reply from online _5V_200A devices on connected clients. zwjnum
        /// counts every online device, while a device with no online channel is left out of
        /// ListzwjInfo and XwjVerAll, so the two counts can differ.
        /// </summary>
        private void SendDevInfoResp(PacketFC packet, Socket so)
        {
            PacketDevQuery pc = packet as PacketDevQuery;

            List<ZWJinfoStruct> lzwj = new List<ZWJinfoStruct>();
            int zwjnum = 0;
            foreach (var client in _dicClient)
            {
                if (client.Value.Connected)
                {
                    foreach (Device zw in from q in client.Value.LookForAllDev(DevType.type._5V_200A) where q.IsOnline select q)
                    {
                        zwjnum++;

                        ZWJinfoStruct zs = new ZWJinfoStruct();
                        zs.ZwjVer = new byte[4];
                        GetZwjVer(zs.ZwjVer, zw.ZwjVer);
                        uint ip = StrChg.GetIpFromStr(zw.IP);
                        zs.IpAddr = (int)ip;
                        // VoltRange above 5 is reported as type 2, anything else as type 1; a
                        // range of exactly 5 gives 1.
                        if (zw.VoltRange > 5)
                        {
                            zs.DevType = 2;
                        }
                        else
                        {
                            zs.DevType = 1;
                        }
                        zs.Protocol = 1;
                        List<char[]> listXVer = new List<char[]>();
                        IEnumerable<Channel> chlist = from p in client.Value.LookForChls(zw.DevType, zw.DevID) where (p.IsOnline == true) select p;

                        if (chlist.Count() >= 1)
                        {
                            zs.MainChnl = chlist.Count();
                            // Each online channel gets a 32-char slot. A longer version is cut by
                            // Take(32), and a shorter one leaves NUL chars in the rest of its
                            // slot.
                            char[] xver = new char[zs.MainChnl * 32];
                            int i = 0;
                            foreach (Channel k in chlist)
                            {
                                // Version info is looked up by the channel's XwjID + 1. Slot i
                                // follows the order of the online-channel query.
                                zw.DicXwjInfo[k.XwjID + 1].Ver.Take(32).ToArray().CopyTo(xver, i * 32);
                                i++;
                            }

                            listXVer.Add(xver);
                            lzwj.Add(zs);
                            // Each device struct maps to a list holding one combined version
                            // array.
                            pc.XwjVerAll[zs] = listXVer;
                        }
                    }
                }
            }

            pc.ZwjNums = zwjnum;
            pc.ListzwjInfo = lzwj;

            // Code is set to 0 only when at least one device qualified; otherwise it keeps its
            // decoded or default value.
            if (pc.ListzwjInfo.Count() > 0)
            {
                pc.Code = 0;
            }

            // GetSwjVer writes the four version bytes into pc.SwjVer in place.
            var swjver = _ProductVersion;
            GetSwjVer(pc.SwjVer, swjver);
            List<byte> data = new List<byte>();
            pc.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// Every requested channel starts as finished with a false result. Only channels that are
        /// found, online with aux online and in a startable state are marked unfinished and
        /// collected for TryStartChl. All entries are added to _mesRes, so result callbacks and the
        /// wait loop see the whole request.
        /// </summary>
        private void SendDevStartResp(PacketFC packet, Socket so)
        {
            List<Channel> dicStart = new List<Channel>();

            DevStartPacket pk = packet as DevStartPacket;
            string zwjIp = StrChg.GetIpFromUint32(pk.Ip);
            Client localHostClient = LookForClient("127.0.0.1");
            // The target device is matched by the IP string decoded from the packet, among the
            // loopback client's _5V_200A devices.
            Device selDev = localHostClient == null ? null : localHostClient.LookForAllDev(DevType.type._5V_200A).Find(q => q.IP == zwjIp);
            if (localHostClient != null)
            {
                // Drops the previous request's entries. MesResult callbacks only update channels
                // of the current request.
                _mesRes.ListChnl.Clear();
                foreach (var oo in pk.ListChnlmes)
                {
                    oo.Finished = true;
                    oo.Result = false;
                    if (selDev != null)
                    {
                        // Decodes the packed index: 2004 gives unit 2 and zero-based channel 4,
                        // looked up as channel 5.
                        int chlId = oo.ChnlIndex % 1000;
                        int unitId = oo.ChnlIndex / 1000;

                        Channel chl = localHostClient.LookForChl(selDev.DevType, selDev.DevID, unitId, chlId + 1);

                        if (chl == null)
                        {
                            LogFile.LogErr(Common.Resource.Resource.canotFindChlID);
                        }
                        else if (chl.IsOnline == true && chl.IsAuxOnline == true)
                        {
                            if (WorkType.AllowStart(chl.WorkTypee))
                            {
                                // Strips the NUL padding of the fixed-size barcode and remark
                                // fields before storing them on the channel.
                                chl.Barcode = oo.BatteryCode.Trim('\0');
                                chl.StartRemark = oo.BatteryMark.Trim('\0');
                                dicStart.Add(chl);
                                oo.Finished = false;
                                LogFile.LogHit(string.Format("启动通道{0},条码:{1},备注:{2}", chl.ToString(), oo.BatteryCode.Trim('\0'), oo.BatteryMark.Trim('\0')));
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("通道{0}当前工作状态为{1},不允许启动", chl.ToString(), WorkType.Text(chl.WorkTypee)));
                            }
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("通道{0}离线，不允许启动", chl.ToString()));
                        }
                    }

                    // Added even when the device was not found, so the reply still lists the
                    // channel, as finished with a false result.
                    _mesRes.ListChnl.Add(oo);
                }

                // TryStartChl can block this handler for up to about 120 s while it waits for
                // start results. On a false return, every entry is marked finished so the reply
                // shows nothing pending.
                if (TryStartChl(dicStart, pk, localHostClient) == false)
                {
                    for (int i = 0; i < pk.ListChnlmes.Count(); i++)
                    {
                        pk.ListChnlmes[i].Finished = true;
                    }
                }
            }
            else
            {
                foreach (var oo in pk.ListChnlmes)
                {
                    oo.Result = false;
                    oo.Finished = true;
                }
            }

            List<byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }
        /// <summary>
        /// Stops the requested channels on the device with the packet's IP. Mode 0 of
        /// AllowActionCheck accepts any channel that is online with aux online, regardless of work
        /// state. The accepted channels are stopped and then have their status reset.
        /// </summary>
        private void SendDevStopResp(PacketFC packet, Socket so)
        {
            DevStopPacket pk = packet as DevStopPacket;
            List<Channel> dicStop = new List<Channel>();
            Client localHostClient = LookForClient("127.0.0.1");
            string zwjIp = StrChg.GetIpFromUint32(pk.Ip);

            List<short> listErrorChnl = pk.ListErrChnl;
            List<short> listChnl = pk.ListChnl;

            // A false result means no client or no online device with that IP, and then every
            // requested channel is reported as an error. Channels rejected one by one were already
            // appended to the error list by AllowActionCheck.
            if (!AllowActionCheck(localHostClient, dicStop, zwjIp, listChnl, listErrorChnl, 0))
            {
                foreach (var chnl in pk.ListChnl)
                {
                    pk.ListErrChnl.Add(chnl);
                }
            }
            else
            {
                // AllowStopWhenPause from the system settings decides how SendStop treats the
                // selected channels.
                localHostClient.SendStop(dicStop, _sysConfig.sysSet.AllowStopWhenPause);
                localHostClient.SendResetChlStatus(dicStop, false);
            }

            List<byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// Uses the same selection rules and the same SendStop call as the stop handler, but
        /// without the status reset afterwards.
        /// </summary>
        private void SendDevPauseResp(PacketFC packet, Socket so)
        {
            DevPausePacket pk = packet as DevPausePacket;
            List<Channel> dicPause = new List<Channel>();
            Client localHostClient = LookForClient("127.0.0.1");
            string zwjIp = StrChg.GetIpFromUint32(pk.Ip);
            List<short> listErrorChnl = pk.ListErrChnl;
            List<short> listChnl = pk.ListChnl;

            if (!AllowActionCheck(localHostClient, dicPause, zwjIp, listChnl, listErrorChnl, 0))
            {
                foreach (var chnl in pk.ListChnl)
                {
                    pk.ListErrChnl.Add(chnl);
                }
            }
            else
            {
                localHostClient.SendStop(dicPause, _sysConfig.sysSet.AllowStopWhenPause);
            }

            List<byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// Moves every accepted channel to the single step index in the packet. SendJump is called
        /// even when no channel was accepted, with empty lists.
        /// </summary>
        private void SendDevJumpResp(PacketFC packet, Socket so)
        {
            DevJumpPacket pk = packet as DevJumpPacket;
            List<Channel> dicJump = new List<Channel>();

            string zwjIp = StrChg.GetIpFromUint32(pk.Ip);
            Client localHostClient = LookForClient("127.0.0.1");

            if (!JumpDevChnl(localHostClient, dicJump, zwjIp, pk))
            {
                foreach (var chnl in pk.ListChnl)
                {
                    pk.ListErrChnl.Add(chnl);
                }
            }

            // One target step per selected channel, kept parallel to dicJump and all equal to
            // pk.StepIndex.
            List<int> stepId= new List<int>();
            for (int i = 0; i < dicJump.Count; i++)
            {
                stepId.Add(pk.StepIndex);
            }

            localHostClient.SendJump(dicJump, stepId);

            List<byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// Mode 2 falls into AllowActionCheck's default branch, which only accepts channels whose
        /// work state allows an alarm reset.
        /// </summary>
        private void SendAlarmClear(PacketFC packet, Socket so)
        {
            AlarmClearPacket pk = packet as AlarmClearPacket;
            List<Channel> dicReset = new List<Channel>();
            Client localHostClient = LookForClient("127.0.0.1");
            string zwjIp = StrChg.GetIpFromUint32(pk.Ip);
            // Here the device is matched by IP without the online filter that AllowActionCheck
            // applies.
            Device selDev = localHostClient.LookForAllDev(DevType.type._5V_200A).Find(q => q.IP == zwjIp);

            List<short> listErrorChnl = pk.ListErrChnl;
            List<short> listChnl = pk.ListChnl;

            if (!AllowActionCheck(localHostClient, dicReset, zwjIp, listChnl, listErrorChnl, 2))
            {
                foreach (var chnl in pk.ListChnl)
                {
                    pk.ListErrChnl.Add(chnl);
                }
            }
            else
            {
                localHostClient.SendGetAlarm(selDev.DevType, selDev.DevID, false, dicReset);
            }

            List<byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// Mode 1 only accepts channels whose work state allows continuing; the rest go to the
        /// error list.
        /// </summary>
        private void SendDevContinueResp(PacketFC packet, Socket so)
        {
            DevContinuePacket pk = packet as DevContinuePacket;
            List<Channel> dicContinue = new List<Channel>();
            Client localHostClient = LookForClient("127.0.0.1");

            string zwjIp = StrChg.GetIpFromUint32(pk.Ip);
            List<short> listErrorChnl = pk.ListErrChnl;
            List<short> listChnl = pk.ListChnl;

            if (!AllowActionCheck(localHostClient, dicContinue, zwjIp, listChnl, listErrorChnl, 1))
            {
                foreach (var chnl in pk.ListChnl)
                {
                    pk.ListErrChnl.Add(chnl);
                }
            }
            else
            {
                localHostClient.SendContinue(dicContinue);
            }

            List<byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// Same device and channel selection as AllowActionCheck, with a jump-permission check on
        /// the work state. It returns false only when there is no client or no online device with
        /// that IP. Otherwise it returns true, even if every channel was rejected into the packet's
        /// error list.
        /// </summary>
        private bool JumpDevChnl(Client client, List<Channel> listDevStop, string zwjIp, DevJumpPacket pk)
        {
            if (client != null)
            {
                Device selDev = client.LookForAllDev(DevType.type._5V_200A).Find(q => q.IP == zwjIp && q.IsOnline);
                if (selDev == null)
                {
                    return false;
                }
                foreach (var ch in pk.ListChnl)
                {
                    int chlId = ch % 1000;
                    int unitId = ch / 1000;
                    Channel oChl = client.LookForChl(selDev.DevType, selDev.DevID, unitId, chlId + 1);
                    if (oChl != null && oChl.IsOnline == true && oChl.IsAuxOnline == true && WorkType.AllowJump(oChl.WorkTypee))
                    {
                        listDevStop.Add(oChl);
                    }
                    else
                    {
                        pk.ListErrChnl.Add(ch);
                    }
                }

                return true;
            }

            return false;
        }


        /// <summary>
        /// 重复读取判断，对chnl可用性进行评判
        /// </summary>
        /// <param name="client"></param>
        /// <param name="listDevStop"></param>
        /// <param name="zwjIp"></param>
        /// <param name="listChnl"></param>
        /// <param name="listErrChnl"></param>
        /// <param name="iType">0:暂停 1:继续 2:重置</param>
        /// <returns></returns>
        private bool AllowActionCheck(Client client, List<Channel> listDevStop, string zwjIp, List<short> listChnl, List<short> listErrChnl ,int iType)
        {
            if (client != null)
            {
                Device selDev = client.LookForAllDev(DevType.type._5V_200A).Find(q => q.IP == zwjIp && q.IsOnline);
                if (selDev == null)
                {
                    return false;
                }
                foreach (var ch in listChnl)
                {
                    int chlId = ch % 1000;
                    int unitId = ch / 1000;
                    Channel oChl = client.LookForChl(selDev.DevType, selDev.DevID, unitId, chlId + 1);
                    if (oChl != null && oChl.IsOnline == true && oChl.IsAuxOnline == true)
                    {
                        switch (iType)
                        {
                            case 0:
                                {
                                    listDevStop.Add(oChl);
                                    break;
                                }
                            case 1:
                                {
                                    if (WorkType.AllowContinue(oChl.WorkTypee))
                                    {
                                        listDevStop.Add(oChl);
                                    }
                                    else
                                    {
                                        listErrChnl.Add(ch);
                                    }
                                    break;
                                }
                            default:
                                {
                                    if (WorkType.AllowResetAlarm(oChl.WorkTypee))
                                    {
                                        listDevStop.Add(oChl);
                                    }
                                    else
                                    {
                                        listErrChnl.Add(ch);
                                    }
                                    break;
                                }
                        }
                    }
                    else
                    {
                        listErrChnl.Add(ch);
                    }
                }

                return true;
            }
            return false;
        }
        /// <summary>
        /// 启动通道启动某文件条件
        /// </summary>
        /// <param name="dicStart"></param>
        /// <param name="pk"></param>
        /// <param name="client"></param>
        /// <returns></returns>
        private bool TryStartChl(List<Channel> dicStart, DevStartPacket pk, Client client)
        {
            if (dicStart.Count < 1)
            {
                return false;
            }

            // The path field is a fixed-size char array, so its NUL padding is removed first.
            string path = (new string(pk.Path)).Replace("\0", "");

            try
            {
                FileInfo fileInfo = new FileInfo(path);
                Step pStep = XmlStepCLab.Load(path, dicStart[0].ListStepRange, _sysConfig);

                if (File.Exists(path) == false)
                {
                    string str = string.Format("文件{0}不存在", path);
                    LogFile.LogErr(str);
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        MessageBox.Show(str, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return false;
                }

                LogFile.LogHit(string.Format("启动工步文件:{0},文件创建时间:{1},最后修改时间:{2},工步数量:{3},备注:{4}",
                    path, fileInfo.CreationTime.ToString(), fileInfo.LastWriteTime.ToString(), pStep.ListStep.Count, pStep.Remark));

                // XmlStepCLab._strErr holds the loader's error text; any non-blank text aborts the
                // start.
                if (string.IsNullOrWhiteSpace(XmlStepCLab._strErr) == false)
                {
                    string str = string.Format("启动工步文件:{0} 失败:{1}", path, XmlStepCLab._strErr);
                    LogFile.LogErr(str);
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        MessageBox.Show(str, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return false;
                }

                // The step limit depends on the first channel's device type.
                if (pStep == null || pStep.ListStep.Count > Common.Step.MaxStepCount(dicStart[0].DevType))
                {
                    string str = string.Format("工步为空或工步数量超出最大值");
                    LogFile.LogErr(str);
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        MessageBox.Show(str, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return false;
                }

                // LoadSimFile returns error text, blank when the sim data loaded.
                string tmp = SimFile.LoadSimFile(pStep);
                if (string.IsNullOrWhiteSpace(tmp) == false)
                {
                    string str = string.Format("启动工步文件:{0} 失败:工况文件加载出错:{1}", path, tmp);
                    LogFile.LogErr(str);
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        MessageBox.Show(str, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                pStep.StepFileName = System.IO.Path.GetFileName(path);

                bool bLoadOk = true;
                StepAtlPrt pAtlPrt = null;

                // Picks advanced protection by setting: none skips it, safe takes safePrt, both
                // takes outerPrt. A load failure marks every pending entry finished and skips the
                // send. Execution still reaches the GUID recording and the wait loop, which then
                // ends after its first check.
                if (_sysConfig.sysSet.PrtWhenSingleStartt != SystemSet.AdvancedType.none)
                {
                    StepAtlPrt outerPrt;
                    StepAtlPrt safePrt;
                    string strErr;
                    //如果设置区分设备，则需要用设备相同ID的文件                        
                    if (XmlProtect.LoadAtlPrt(_sysConfig.AtlPrtApplyToAll, dicStart[0].DevUid+"", out outerPrt, out safePrt, out strErr, false) == false)
                    {
                        foreach (DevStartPacket.ChnlMesStruct tTmpChl in _mesRes.ListChnl)
                        {
                            tTmpChl.Finished = true;
                        }
                        bLoadOk = false;
                        LogFile.LogErr(string.Format("API启动测试，设备{0}加载高级保护参数失败", dicStart[0].DevID));
                    }
                    else
                    {
                        if (_sysConfig.sysSet.PrtWhenSingleStartt == SystemSet.AdvancedType.safe)
                        {
                            pAtlPrt = safePrt;
                        }
                        else if (_sysConfig.sysSet.PrtWhenSingleStartt == SystemSet.AdvancedType.both)
                        {
                            pAtlPrt = outerPrt;
                        }
                    }
                }

                //储能客户不需要工步内保护，所以不合并
                if (pAtlPrt != null && !SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
                {
                    // Outside the modes IsALDETOR accepts, the N2 groups of the safe protection
                    // are cleared before merging.
                    pAtlPrt.Atl.Safe.ListN2Group.Clear();
                }

                if (bLoadOk == true)
                {
                    Channel scBegin = dicStart[0];

                    // The whole-protection merge applies only to 4S normal device types.
                    if (Common.DevType.Is4SNormal(dicStart[0].DevType))
                    {
                        pStep.MergeWholePrt(_sysConfig.sysSet, false);
                    }
                    pStep.SetCCCVRange(_sysConfig.sysSet, scBegin.ListParalRange);

                    // Merge order: the step file's own protection with range 0, then the
                    // configured advanced protection with the first channel's charge parallel
                    // range, then the global protection.
                    if (pStep.AtlPrt != null)
                    {
                        pStep.MergeAtlPrt(pStep.AtlPrt, _sysConfig.sysSet, 0, false);
                    }
                    if (pAtlPrt != null)
                    {
                        pStep.MergeAtlPrt(pAtlPrt, _sysConfig.sysSet, scBegin.ChgParalRange, false);
                    }
                    pStep.MergeStepGlobalPrt();
                    Device dev = client.LookForDev(scBegin.DevType, scBegin.DevID);
                    pStep.CheckStep(new StepCheckCnd(scBegin.ListParalRange, scBegin.ChgParalRange, (int)scBegin.VoltRange, false, 0, 0, _sysConfig.sysSet,false,scBegin.DevType,dev));
                    pStep.CheckZwjVer(dev,_sysConfig.GlobalPrtApplyToAll);

                    // The error text is capped: post-increment lets errors 0 to 29 through (30 in
                    // all), and the 31st adds "..." and stops.
                    if (pStep.ListCheckErr.Count > 0)
                    {
                        string strErrmes = string.Empty;
                        int nErrShow = 0;
                        foreach (var err in pStep.ListCheckErr)
                        {
                            if (nErrShow++ >= 30)
                            {
                                strErrmes += "...";
                                break;
                            }

                            strErrmes += "[" + Common.Resource.Resource.error + "] ";

                            if (string.IsNullOrWhiteSpace(err.StepID) == false)
                            {
                                strErrmes += "[" + Common.Resource.Resource.singleCnd + "]";
                                strErrmes += string.Format(Common.Resource.Resource1.stepNo, err.StepID) + "(" + StepType.Text(err.StepType) + "):" + err.Error + "\n";
                            }
                            else
                            {
                                strErrmes += "[" + Common.Resource.Resource.wholeCnd + "] ";
                                strErrmes += string.Format("{0}\n", err.Error);
                            }
                        }

                        string strErr = String.Format("启动工步:{0} 失败:{1}", pStep.StepFileName, strErrmes);
                        LogFile.LogErr(strErr);
                        if (TestSimuIni.IsBTSClientDebug())
                        {
                            MessageBox.Show(strErr, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Marking every entry finished tells the caller nothing is pending before
                        // the false return.
                        foreach (DevStartPacket.ChnlMesStruct var in _mesRes.ListChnl)
                        {
                            var.Finished = true;
                        }

                        return false;
                    }

                    // SendStartStep gets _mesRes as its result sink. Its callbacks set Finished
                    // and Result on the matching entries, which ends the wait below.
                    client.SendStartStep(dicStart, pStep, _mesRes, _sysConfig.sysSet.IsBusIndexMap);
                                     
                }

            }
            catch (Exception ex)
            {
                string str = string.Format("启动工步文件:{0} 失败:{1}", path, ex.ToString());
                LogFile.LogErr(str);
                if (TestSimuIni.IsBTSClientDebug())
                {
                    MessageBox.Show(str, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }

            // Each started channel gets the packet's GUID in memory, under the lock, and in the
            // INI file, so Start and OnUpdateChlInfo can restore it after a restart. All started
            // channels share the same array.
            foreach (var flowGuid in dicStart)
            {
                lock (_mutexGuid)
                {
                    _dicFlowGuid[flowGuid.ToString()] = pk.FlowGuid;
                    LogFile.LogHit(string.Format("TryStartChl 通道{0} FlowGuid:{1}", flowGuid.ToString(), new string(pk.FlowGuid)));
                }

                string iniFileName = Common.BTS.ConfigDir() + "\\" + "CLabApi_" + "Chnl2Guid" + ".ini";

                lock (_mutexReadFile)
                {
                    IniFile.Write(iniFileName, "Chnl2Guid", flowGuid.ToString(), new string(pk.FlowGuid));
                }
            }

            // Polls every 100 ms for at most 1200 checks, about 120 s. Entries that were not
            // selected are already finished, so only the started channels are awaited.
            for (int nRetry = 0; ; )
            {
                System.Threading.Thread.Sleep(100);

                bool bDoneReady = true;
                foreach (DevStartPacket.ChnlMesStruct var in _mesRes.ListChnl)
                {
                    if (var.Finished == false)
                    {
                        bDoneReady = false;
                        break;
                    } 
                }

                if (bDoneReady == true)
                {
                    break;
                }

                if (++nRetry >= 1200)
                {
                    break;
                }
            }


            return true;
        }

        /// <summary>
        /// Client上线处理消息
        /// </summary>
        /// <param name="e"></param>
        private void _client_OnLineMsg(NetEvent e)
        {
            NetEvent.type nMsg = e.MsgType;
            switch (nMsg)
            {
                case NetEvent.type.updatechlinfo:
                case NetEvent.type.GetStartFlow:
                    try
                    {
                        using (new FuncTime(string.Format("ServerManager 处理网络消息:{0}", e.MsgType), 1000, true))
                        {
                            switch (nMsg)
                            {
                                case NetEvent.type.updatechlinfo:/* Client.Dll */
                                    {
                                        OnUpdateChlInfo(e);
                                    }
                                    break;
                                case NetEvent.type.GetStartFlow:/* Client.Dll */
                                    {
                                        OnTestIDStart(e);
                                    }
                                    break;
                                default:
                                    {

                                    }
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 处理通道信息更新处理
        /// </summary>
        /// <param name="e"></param>
        private void OnUpdateChlInfo(NetEvent e)
        {
            Client client = (Client)e.Client;

            string iniFileName = Common.BTS.ConfigDir() + "\\" + "CLabApi_" + "Chnl2Guid" + ".ini";

            foreach (var p in from p in client.LookForAllChls(DevType.type._5V_200A) select p)
            {
                string sValue = string.Empty;

                lock (_mutexReadFile)
                {
                    sValue = IniFile.Read(iniFileName, "Chnl2Guid", p.ToString(), sValue, 1024);
                }
                if (sValue != "")
                {
                    _dicFlowGuid[p.ToString()] = sValue.PadRight(40).ToCharArray();
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.启动贵州贵安模式)
                    {
                        LogFile.LogHit(string.Format("OnUpdateChlInfo 通道{0} FlowGuid:{1}", p.ToString(), new string(_dicFlowGuid[p.ToString()])));
                    }
                    
                }
            }
        }
        /// <summary>
        /// 通道开始执行工步处理  保存开始时间
        /// </summary>
        /// <param name="e"></param>
        private void OnTestIDStart(NetEvent e)
        {
            Client client = e.Client as Client;
            if (e.DevType == (byte)DevType.type._5V_200A_Single || e.DevType == (byte)DevType.type._5V_200A_Multi)
            {
                ProtocStart83Resp prot = e.Msg1 as ProtocStart83Resp;
                if (prot != null)
                {
                    foreach (UnitChlStartInfo startInfo in prot.StartChlInfoList)
                    {
                        Channel chl = client.LookForChl((DevType.type)e.DevType, e.DevID, startInfo.UnitID, startInfo.ChlID);
                        // Keyed by the Channel object, so the timer finds it only through a lookup
                        // that treats that same object as equal.
                        _dicChnlStartTime[chl] = MySql.GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, (byte)startInfo.UnitID, startInfo.ChlID);
                    }
                }
            }
            else
            {
                List<PacketSendTestIDResp.ChlTestID> listTestID = e.Msg1 as List<PacketSendTestIDResp.ChlTestID>;
                if (listTestID != null)
                {
                    foreach (var t in listTestID)
                    {
                        Channel chl = client.LookForChl((DevType.type)e.DevType, (int)e.DevID, (int)e.UnitID, (int)t.ChlID);
                        _dicChnlStartTime[chl] = MySql.GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                    }
                }
            }
        }
        /// <summary>
        /// 接收到Client发送的实时数据
        /// </summary>
        /// <param name="e"></param>
        private void OnRtData(NetEvent e)
        {
            try
            {
                // Any other payload type is ignored.
                if (!(e.Msg1 is List<Channel>))
                {
                    return;
                }

                List<Channel> listChl = e.Msg1 as List<Channel>;
                if (listChl.Count > 0)
                {

                    Dictionary<string, char[]> dicFlowGuid;

                    lock (_mutexGuid)
                    {
                        dicFlowGuid = new Dictionary<string, char[]>(_dicFlowGuid);
                    }

                    short u16CountInGroup = 0;
                    foreach (var p in listChl)
                    {
                        if (p.IsOnline == true)
                        {
                            NetworkBase.PacketRealtimeData ret = new NetworkBase.PacketRealtimeData();
                            //设置为Ip
                            ret.Ip = (int)StrChg.GetIpFromStr(p.Dev.IP);

                            if (dicFlowGuid.ContainsKey(p.ToString()))
                            {
                                //待填充数据
                                Dictionary<string, float> dicThrowParam = new Dictionary<string, float>();

                                string strParam = string.Empty;
                                List<string> listParam = new List<string>();
                                string strColumn = string.Empty;

                                foreach (CLabVirtualAuxChl var in p.ListCLabVirtualAuxChl)
                                {
                                    if (var.ListData.Count() != 0)
                                    {
                                        GetThrowParam(var.ListData, ref dicThrowParam);
                                    }
                                }

                                if (dicThrowParam.Count() != 0)
                                {
                                    foreach (var dic in dicThrowParam)
                                    {
                                        strColumn = string.Format("{0}:{1}", dic.Key, dic.Value);
                                        listParam.Add(strColumn);
                                    }
                                    strParam = "{" + string.Join(",", listParam) + "}";
                                }
                                else
                                {
                                    strParam = "{}";
                                }

                                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.启动贵州贵安模式)
                                {
                                    string strFg = new string(dicFlowGuid[p.ToString()]);
                                    if (!_dicChlThrowParam.ContainsKey(p.ToString()))
                                    {
                                        LogFile.LogHit(string.Format("(首次上抛参数)通道{0}上抛参数:{1};FlowGuid:{2}", p.ToString(), strParam, strFg));
                                        _dicChlThrowParam.Add(p.ToString(), strParam);
                                    }
                                    else if (strParam != _dicChlThrowParam[p.ToString()])
                                    {
                                        LogFile.LogHit(string.Format("(上抛参数有变化)通道{0}上抛参数:{1};FlowGuid:{2}", p.ToString(), strParam, strFg));
                                        _dicChlThrowParam[p.ToString()] = strParam;
                                    }
                                    else
                                    {
                                        LogFile.LogHit(string.Format("通道{0}上抛参数:{1};FlowGuid:{2}", p.ToString(), strParam, strFg));
                                    }
                                }




                                StructRealTimeData rt = new StructRealTimeData();

                                rt.ChnlIndex = (short)(p.ChlID - 1 + (p.UnitID) * 1000);
                                rt.Status = WorkTypeChange(p.WorkTypee, p.StepType);

                                if (_dicChnlStartTime.ContainsKey(p) && !string.IsNullOrWhiteSpace(_dicChnlStartTime[p]))
                                {
                                    DateTime begintime = Convert.ToDateTime(_dicChnlStartTime[p]);
                                    rt.StartTime = (begintime - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalSeconds;
                                }
                                else
                                {
                                    rt.StartTime = 0;
                                }

                                double currScale = 1;
                                currScale = Unit.GetCurrScale(GetCurrRange(p), p.DevType);

                                rt.TimeCost = p.TestTime;

                                rt.TotalTime = p.TotalTime;
                                rt.CircleIndex = (int)p.Cycle;
                                rt.FlowIndex = 0;
                                rt.StepIndex = (int)p.StepID;
                                rt.StepName = StepTypeChange(p.StepType);
                                rt.FlowBatteriesVol = SystemUnit.ToDisplayValue(p.Volt, Unit.UnitIndex.MilliV);
                                rt.Current = SystemUnit.ToDisplayValue(p.Curr, Unit.UnitIndex.MilliA) / currScale;
                                if (p.ListAuxChl.Count > 0)
                                {
                                    rt.FlowBatteriesTem = SystemUnit.ToDisplayValue((float)p.ListAuxChl[0].Temp, Unit.UnitIndex.Temperature);
                                }

                                rt.Capacity = SystemUnit.ToDisplayValue(p.Cap, Unit.UnitIndex.MilliAh) / currScale;
                                rt.Energy = SystemUnit.ToDisplayValue(p.Eng, Unit.UnitIndex.MilliWh) / currScale;
                                rt.InterResis = 0;
                                ProtectCodeInput(p.PrtCode, ref rt.ACWaring, ref rt.DCWaring, p.WorkTypee);
                                rt.CircleChargeCap = 0;
                                rt.CircleChargeEnergy = 0;
                                rt.CircleDisChargeCap = 0;
                                rt.CircleDisChargeEnergy = 0;
                                rt.FlowGuid = dicFlowGuid[p.ToString()];

                                //JIRA BTSA1-2010
                                rt.ParaList = strParam.PadRight(1024).ToCharArray();

                                ret.ListRetMes.Add(rt);

                                u16CountInGroup++;

                                ret.ChnlNums = 1;
                                List<byte> listSend = new List<byte>();
                                ret.Encode(listSend);

                                foreach (KeyValuePair<string, SocketUdp> udp in _dicIpToSocketUdp)
                                {
                                    if (udp.Value != null)
                                    {
                                        udp.Value.SendMes(listSend);
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ServerManager::OnRtData Exception:" + ex.ToString());
            }

        }

        /// <summary>
        /// 获取原始内存数据
        /// </summary>
        /// <param name="listData"></param>
        /// <param name="iDataStart"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private ulong GetRawValue(List<byte> listData, int iDataStart, int length)
        {
            ulong value = 0;
            //是实际的字节数
            try
            {
                int iByteLen = ((length - 1) / 8) + 1;

                ulong rangvalue = 0;
                if (iDataStart + iByteLen <= listData.Count)
                {
                    // Walks from the highest byte down, shifting left each time, so the first byte
                    // ends up least significant.
                    for (int i = iByteLen; i > 0; i--)
                    {
                        rangvalue = (rangvalue << 8);
                        rangvalue = rangvalue + (ulong)listData[iDataStart + (i - 1)];
                    }
                    value = rangvalue;
                }
                else
                {
                    LogFile.LogErr(string.Format("获取原始值有误,起始位{0}+ 长度{1}大于RT或DF数据长度{2}", iDataStart, iByteLen, listData.Count));
                }

                return value;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetRawValue() Exception:{0}", ex.ToString()));
                return value;
            }
        }

        /// <summary>
        /// 返回上抛参数结果
        /// </summary>
        /// <param name="listData"></param>
        /// <param name="dicThrowParam"></param>
        private void GetThrowParam(List<byte> listData, ref Dictionary<string, float> dicThrowParam)
        {
            try
            {
                ushort shortValue = 0;
                float rawValue = 0;
                char column = ' ';

                int nLen = listData.Count / 7;
                // Fewer than 7 bytes still decodes one record at offset 0. Missing parts read as 0
                // through GetRawValue, and an empty list throws at listData[0], which the catch
                // logs.
                if (nLen == 0)
                {
                    column = (char)(listData[0]);
                    shortValue = (ushort)(GetRawValue(listData, 1, 16) & 0xFFFF);
                    // GetBytes on the ulong gives host byte order. On a little-endian host the
                    // first four bytes are the raw 32 bits, which ToSingle reinterprets as a
                    // float.
                    Byte[] byteRawValue = BitConverter.GetBytes(GetRawValue(listData, 3, 32));
                    string strColumn = "";
                    if (shortValue == 0xFF)
                    {
                        strColumn = string.Format("{0}N", column);
                    }
                    else
                    {
                        strColumn = string.Format("{0}{1}", column, shortValue);
                    }

                    rawValue = BitConverter.ToSingle(byteRawValue, 0);
                    dicThrowParam[strColumn] = rawValue;
                }
                else
                {
                    for (int i = 0; i < nLen; i++)
                    {
                        if (listData[7 * i] != 0)
                        {
                            column = (char)(listData[7 * i]);
                            shortValue = (ushort)(GetRawValue(listData, 1 + 7 * i, 16) & 0xFFFF);
                            Byte[] byteRawValue = BitConverter.GetBytes(GetRawValue(listData, 3 + 7 * i, 32));
                            string strColumn = "";
                            if (shortValue == 0xFF)
                            {
                                strColumn = string.Format("{0}N", column);
                            }
                            else
                            {
                                strColumn = string.Format("{0}{1}", column, shortValue);
                            }

                            rawValue = BitConverter.ToSingle(byteRawValue, 0);
                            dicThrowParam[strColumn] = rawValue;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Only the three error statuses report an AC warning of 1 and set exactly one DC bit from
        /// the protection code; every other status zeroes both and returns. Code 0 zeroes both even
        /// in an error status, and any unlisted code sets bit 39. For example, code 55 gives 1
        /// &lt;&lt; 3 = 8.
        /// </summary>
        private void ProtectCodeInput(uint prtCode, ref long aCWaring, ref long dCWaring, WorkType.type workType)
        {
            //仅保护状态上抛AC报警及保护代码，其余状态报警清0
            switch (workType)
            {
                case WorkType.type.MACHINE_ERROR_STATUS:
                case WorkType.type.MACHINE_ERROR_AUX_STATUS:
                case WorkType.type.MACHINE_ERROR_SETTING_STATUS:
                    aCWaring = 1;
                    break;
                default:
                    aCWaring = 0;
                    dCWaring = 0;
                    return;
            }

            switch (prtCode)
            {
                case 0:
                    aCWaring = 0;   //保护代码为0时强制AC报警上抛字节为0
                    dCWaring = 0;
                    break;
                case 52:
                    dCWaring = 1;
                    break;
                case 53:
                    dCWaring = 1 << 1;
                    break;
                case 54:
                    dCWaring = 1 << 2;
                    break;
                case 55:
                    dCWaring = 1 << 3;
                    break;
                case 56:
                    dCWaring = 1 << 4;
                    break;
                case 57:
                    dCWaring = 1 << 5;
                    break;
                case 58:
                    dCWaring = 1 << 6;
                    break;
                case 59://正常结束
                    dCWaring = 1 << 7;
                    break;
                case 61:
                    dCWaring = 1 << 8;
                    break;
                case 62:
                    dCWaring = 1 << 9;
                    break;
                case 63:
                    dCWaring = 1 << 10;
                    break;
                case 64:
                    dCWaring = 1 << 11;
                    break;
                case 65:
                    dCWaring = 1 << 12;
                    break;
                case 66:
                    dCWaring = 1 << 13;
                    break;
                case 67:
                    dCWaring = 1 << 14;
                    break;
                case 68:
                    dCWaring = 1 << 15;
                    break;

                case 69:
                    dCWaring = 1 << 16;
                    break;
                case 70:
                    dCWaring = 1 << 17;
                    break;
                case 71:
                    dCWaring = 1 << 18;
                    break;
                case 72:
                    dCWaring = 1 << 19;
                    break;
                case 74:
                    dCWaring = 1 << 20;
                    break;
                case 75:
                    dCWaring = 1 << 21;
                    break;
                case 76:
                    dCWaring = 1 << 22;
                    break;
                case 77:
                    dCWaring = 1 << 23;
                    break;

                case 78:
                    dCWaring = 1 << 24;
                    break;
                case 81:
                    dCWaring = 1 << 25;
                    break;
                case 82:
                    dCWaring = 1 << 26;
                    break;
                case 97:
                    dCWaring = 1 << 27;
                    break;
                case 98:
                    dCWaring = 1 << 28;
                    break;
                case 99:
                    dCWaring = 1 << 29;
                    break;
                case 101:
                    // From bit 30 up, the shift is done on a long: an int 1 << 31 would be
                    // negative, and 1 << 32 on an int wraps to 1.
                    dCWaring = 1L << 30;
                    break;
                case 102:
                    dCWaring = 1L << 31;
                    break;
                case 103:
                    dCWaring = 1L << 32;
                    break;
                case 104:
                    dCWaring = 1L << 33;
                    break;

                case 25://其他保护停止和急停
                    dCWaring = 1L << 34;
                    break;
                case 610:
                    dCWaring = 1L << 35;
                    break;
                case 628:
                    dCWaring = 1L << 36;
                    break;
                case 18:
                    dCWaring = 1L << 37;
                    break;
                case 546:
                    dCWaring = 1L << 38;
                    break;
                default:
                    dCWaring = 1L << 39;
                    break;
            }
        }

        /// <summary>
        /// A non-zero step current range wins; otherwise the charge parallel range is used. The
        /// value is the input to Unit.GetCurrScale.
        /// </summary>
        private float GetCurrRange(Channel chl)
        {
            //单位mA
            if (chl.CurrStepRange != 0)
            {
                return chl.CurrStepRange;
            }
            else
            {
                return chl.ChgParalRange;
            }
        }

        /// <summary>
        /// GetHashCode of an int-backed enum returns its underlying value, so each case sends the
        /// StepNames number: cc_chg gives 1, and cccv_chg and pcccv_chg both give 4. Any step type
        /// not listed gives 0.
        /// </summary>
        private int StepTypeChange(StepType.type stepType)
        {
            switch (stepType)
            {
                case Common.StepType.type.cc_chg:
                    return StepNames.cc_chg.GetHashCode();
                case Common.StepType.type.cv_chg:
                    return StepNames.cv_chg.GetHashCode();
                case Common.StepType.type.cp_chg:
                    return StepNames.cp_chg.GetHashCode();
                case Common.StepType.type.cccv_chg:
                case Common.StepType.type.pcccv_chg:
                    return StepNames.cccv_chg.GetHashCode();
                case Common.StepType.type.cc_dchg:
                    return StepNames.cc_dchg.GetHashCode();
                case Common.StepType.type.cp_dchg:
                    return StepNames.cp_dchg.GetHashCode();
                case Common.StepType.type.cv_dchg:
                    return StepNames.cv_dchg.GetHashCode();
                case Common.StepType.type.cccv_dchg:
                    return StepNames.cccv_dchg.GetHashCode();
                case Common.StepType.type.slope:
                    return StepNames.slope.GetHashCode();
                case Common.StepType.type.sim:
                    return StepNames.sim.GetHashCode();
                case Common.StepType.type.rest:
                    return StepNames.rest.GetHashCode();
                case Common.StepType.type.pause:
                    return StepNames.pause.GetHashCode();
                case Common.StepType.type.end:
                    return StepNames.end.GetHashCode();
                default:
                    return StepNames.undefine.GetHashCode();
            }
        }
        /// <summary>
        /// 通道异常状态或工步状态转换成API需要的状态
        /// </summary>
        /// <param name="type"></param>
        /// <param name="stepType"></param>
        /// <returns></returns>
        private int WorkTypeChange(WorkType.type type, StepType.type stepType)
        {
            switch (type)
            {
                case WorkType.type.MACHINE_END_STATUS:
                case WorkType.type.MACHINE_WAIT_STATUS:
                case WorkType.type.MACHINE_PREPARE_STATUS:
                case WorkType.type.MACHINE_JUMPING_STATUS:
                case WorkType.type.NOT_INITIALIZED_STATUS:
                case WorkType.type.MACHINE_CALIBRATION_STATUS:
                case WorkType.type.MACHINE_CHECKING_STATUS:
                    return ChnlStatus.finish.GetHashCode();
                case WorkType.type.MACHINE_ERROR_STATUS:
                case WorkType.type.MACHINE_ERROR_SETTING_STATUS:
                case WorkType.type.MACHINE_ERROR_STEP_STATUS:
                case WorkType.type.MACHINE_ERROR_AUX_STATUS:
                    return ChnlStatus.protect.GetHashCode();

            }

            if (type == WorkType.type.MACHINE_START_STATUS)
            {
                switch (stepType)
                {
                    case Common.StepType.type.cccv_chg:
                    case Common.StepType.type.cr_chg:
                    case Common.StepType.type.cc_chg:
                    case Common.StepType.type.pcccv_chg:
                    case Common.StepType.type.cp_chg:
                    case Common.StepType.type.cpcv_chg:
                    case Common.StepType.type.slope_chg:
                        return ChnlStatus.charge.GetHashCode();
                    case Common.StepType.type.cp_dchg:
                    case Common.StepType.type.cv_dchg:
                    case Common.StepType.type.cccv_dchg:
                    case Common.StepType.type.cc_dchg:
                    case Common.StepType.type.cpcv_dchg:
                    case Common.StepType.type.slope_dchg:
                        return ChnlStatus.discharge.GetHashCode();
                    default:
                        return ChnlStatus.rest.GetHashCode();
                }
            }

            if (type == WorkType.type.MACHINE_WAIT_STEP_STATUS)
            {
                return ChnlStatus.rest.GetHashCode();
            }

            if (type == WorkType.type.MACHINE_OFFLINE_STATUS || type == WorkType.type.MACHINE_NOT_LOGGED_STATUS)
            {
                return ChnlStatus.offline.GetHashCode();
            }

            if (type == WorkType.type.MACHINE_MICROSTEP_PAUSE_STATUS || type == WorkType.type.MACHINE_MICROSTEP_JUMP_STATUS || type == WorkType.type.MACHINE_PAUSE_STATUS)
            {
                return ChnlStatus.purse.GetHashCode();
            }

            return ChnlStatus.offline.GetHashCode();
        }

        private void GetSwjVer(byte[] swjVer, string swjver)
        {
            try
            {
                string[] vstring = swjver.Split('.');
                swjVer[0] = (byte)int.Parse(vstring[0]);
                swjVer[1] = (byte)int.Parse(vstring[1]);
                swjVer[2] = (byte)int.Parse(vstring[2]);
                int num = int.Parse(vstring[3]);
                if (num >= 256)
                {
                    num = num % 256;
                }
                swjVer[3] = (byte)num;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ServerManager::GetSwjVer:" + ex.ToString());
                swjVer = new byte[4];
            }
        }
        /// <summary>
        /// Byte 0 combines the digits before 'S' in the first segment with the single char after
        /// '_': "3S_2" gives 3 * 10 + 2 = 32. Bytes 1 and 2 are the second and third segments. Byte
        /// 3 is the text between 'S' and the char before '-' in the fourth segment, so "S12-x"
        /// gives 12. A string that does not fit this shape is logged and leaves the array partly
        /// filled.
        /// </summary>
        private void GetZwjVer(byte[] byZwjVer, string strZwjVer)
        {
            try
            {
                string[] vstring = strZwjVer.Split('.');
                int tempint = vstring[0].IndexOf('S');
                string num = vstring[0].Substring(0, tempint);
                tempint = vstring[0].IndexOf('_');
                string ss = vstring[0].Substring(tempint + 1, 1);
                byZwjVer[0] = (byte)(int.Parse(num) * 10 + int.Parse(ss));
                byZwjVer[1] = (byte)int.Parse(vstring[1]);
                byZwjVer[2] = (byte)int.Parse(vstring[2]);
                tempint = vstring[3].IndexOf('S');
                int tempint1 = vstring[3].IndexOf('-');
                tempint1 = tempint1 - 1;
                num = vstring[3].Substring(tempint + 1, tempint1 - tempint);
                byZwjVer[3] = (byte)int.Parse(num);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ServerManager::GetZwjVer:" + ex.ToString());
                byZwjVer = new byte[4];
            }
        }

        /// <summary>
        /// 分析ApiClient发送的信息
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="data"></param>
        /// <param name="so"></param>
        private void AnalysisCmd(ushort cmd, List<byte> data, Socket so)
        {
            PacketFC pk = null;
            switch (cmd)
            {
                case 0x0000:
                    {
                        pk = new PacketLifeFrmae();
                    }
                    break;
                case 0x0001:
                    {
                        pk = new PacketTimeSync();
                    }
                    break;
                case 0x0801:
                    {
                        pk = new PacketDevQuery();
                    }
                    break;
                case 0x0301:
                    {
                        pk = new DevStartPacket();
                    }
                    break;
                case 0x0302:
                    {
                        pk = new DevStopPacket();
                    }
                    break;
                case 0x0303:
                    {
                        pk = new DevPausePacket();
                    }
                    break;
                case 0x0304:
                    {
                        pk = new DevContinuePacket();
                    }
                    break;
                case 0x0305:
                    {
                        pk = new DevJumpPacket();
                    }
                    break;
                case 0x0310:
                    {
                        pk = new AlarmClearPacket();
                    }
                    break;
                default:
                    {
                        return;
                    }
            }

            //parse 
            pk.Decode(data);
            _socket.AddMesToListParent(pk, so);
        }

        /// <summary>
        /// Routes a queued packet to its handler by command code; a code without a case gets no
        /// reply. Each handler re-encodes the same packet object as its response.
        /// </summary>
        private void DealResponse(PacketFC packet, Socket so)
        {
            switch (packet.Cmd)
            {
                case 0x0000:
                    {
                        SendLifeFrame(packet, so);
                    }
                    break;
                case 0x0001:
                    {
                        SendTimeSyncResp(packet, so);
                    }
                    break;
                case 0x0801:
                    {
                        SendDevInfoResp(packet, so);
                    }
                    break;
                case 0x0301:
                    {
                        SendDevStartResp(packet, so);
                    }
                    break;
                case 0x0302:
                    {
                        SendDevStopResp(packet, so);
                    }
                    break;
                case 0x0303:
                    {
                        SendDevPauseResp(packet, so);
                    }
                    break;
                case 0x0304:
                    {
                        SendDevContinueResp(packet, so);
                    }
                    break;
                case 0x0305:
                    {
                        SendDevJumpResp(packet, so);
                    }
                    break;
                case 0x0310:
                    {
                        SendAlarmClear(packet, so);
                    }
                    break;
            }
        }
        /// <summary>
        /// Removes and disposes the UDP target belonging to the disconnecting peer's IP; peers
        /// without one are ignored. The UDP_IP INI entry is kept, so Start can still restore that
        /// target.
        /// </summary>
        private void CloseSocketConnection(Socket so)
        {
            //关闭socket连接并且释放相关资源
            try
            {
                // RemoteEndPoint can throw on a socket that is already closed, which the catch
                // logs.
                string strespipe = ((IPEndPoint)so.RemoteEndPoint).Address.ToString();
                if ( _dicIpToSocketUdp.ContainsKey(strespipe) == false)
                {
                    return;
                }
                _dicIpToSocketUdp[strespipe].Dispose();
                _dicIpToSocketUdp.Remove(strespipe);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("C_API CloseSocketConnection:" + ex.ToString());
            }
        }

        /// <summary>
        /// The first two bytes are decoded as the command code. The full buffer, still including
        /// them, goes on to the packet decoder.
        /// </summary>
        private void DealSocketMessage(List<byte> data, Socket so)
        {
            //通过指令转化出不同packet进行处理
            int offset = 0;
            ushort cmd = EncodeDecodeBase.DecodeUInt16(data, ref offset);
            AnalysisCmd(cmd, data, so);
        }
        /// <summary>
        /// Each distinct peer IP gets one UDP target on the configured UDP port. Only the latest
        /// peer is persisted, because every new one overwrites the single UDP_IP key.
        /// </summary>
        private void NewConnectionFun(Socket so)
        {
            try
            {
                //连接后创建socket
                string iniFileName = Common.BTS.ConfigDir() + "\\" + "CLabApi_" + "Chnl2Guid" + ".ini";

                string strespipe = ((IPEndPoint)so.RemoteEndPoint).Address.ToString();

                if (_dicIpToSocketUdp.ContainsKey(strespipe) == false)
                {
                    _socketUdp = new SocketUdp(strespipe, "" + _sysConfig.sysSet.PortUDP);
                    _socketUdp.CloseSocket += new Action<SocketUdpBase>(CloseSocketConnectionUdp);
                    _dicIpToSocketUdp[strespipe] = _socketUdp;

                    lock (_mutexReadFile)
                    {
                        IniFile.Write(iniFileName, "Chnl2Guid", "UDP_IP", strespipe);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("C_API NewConnectionFun:" + ex.ToString());
            }
        }

        /// <summary>
        /// UDP close events take no action; the target stays registered until its TCP peer
        /// disconnects.
        /// </summary>
        private void CloseSocketConnectionUdp(SocketUdpBase so)
        {

        }

        /// <summary>
        /// Receives start results from SendStartStep and marks the matching request entries
        /// finished with their result. The match uses ChlID + UnitID * 1000 - 1, the same packing
        /// the real-time records use: unit 2, channel 5 matches index 2004.
        /// </summary>
        public class MesResult : ApiManagerBase
        {
            private List<NetworkBase.DevStartPacket.ChnlMesStruct> _listChnl = new List<NetworkBase.DevStartPacket.ChnlMesStruct>();

            public List<NetworkBase.DevStartPacket.ChnlMesStruct> ListChnl
            {
                get { return _listChnl; }
                set { _listChnl = value; }
            }

            /// <summary>
            /// Only a List&lt;Channel&gt; payload is handled; any other object is ignored. Every
            /// entry with a matching index is updated.
            /// </summary>
            public override void OnActionResult(object objChl, bool bResult)
            {
                List<Channel> listChl = objChl as List<Channel>;
                if (listChl == null)
                {
                    return;
                }

                foreach (Channel q in listChl)
                {
                    short u16Ch = (short)(q.ChlID + q.UnitID * 1000);
                    foreach (var p in _listChnl)
                    {
                        if (p.ChnlIndex == (u16Ch - 1))
                        {
                            p.Finished = true;
                            p.Result = bResult;
                        }
                    }
                }
            }

            /// <summary>
            /// Same matching as the list form, for a single channel named by unit and channel
            /// number.
            /// </summary>
            public override void OnActionResult(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChl, bool bResult)
            {
                short u16Ch = (short)(nChl + nUnitID * 1000);
                foreach (var p in _listChnl)
                {
                    if (p.ChnlIndex == (u16Ch - 1))
                    {
                        p.Finished = true;
                        p.Result = bResult;
                    }
                }
            }
        }

        /// <summary>
        /// Status codes placed in the real-time record through GetHashCode in WorkTypeChange.
        /// </summary>
        public enum ChnlStatus : int
        {
            offline = 0,
            charge = 1,
            discharge = 2,
            rest = 3,
            protect = 4,
            purse = 5,
            stop = 6,
            finish = 7,
        }

        /// <summary>
        /// Step codes sent in the real-time record. The values are not contiguous, and undefine (0)
        /// is the fallback.
        /// </summary>
        public enum StepNames : int
        {
            cc_chg = 1,
            cv_chg = 2,
            cp_chg = 3,
            cccv_chg = 4,
            cc_dchg = 5,
            cv_dchg = 6,
            cp_dchg = 7,
            cccv_dchg = 8,
            slope = 14,
            sim = 16,
            rest = 11,
            pause = 21,
            end = 255,
            undefine = 0,
        }
    }
}
