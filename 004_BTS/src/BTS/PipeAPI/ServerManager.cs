using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Common;
using Common.Resource;
using Network;
using NetworkBase;
using System.IO;

namespace BTS.PipeAPI
{
    /// <summary>
    /// Keeps per-channel flow GUIDs, per-channel start times and per-peer UDP sockets in
    /// dictionaries. Only the GUID map is locked, because OnRtData reads it while start requests
    /// write it.
    /// </summary>
    public class ServerManager
    {
        /// <summary>
        /// Channel state codes sent in StructRealTimeData.Status. WorkTypeChange maps the client's
        /// WorkType values onto them.
        /// </summary>
        public enum ChnlStatus
        {
            offline = 0,//离线
            charge = 1,//充电
            discharge = 2,//放电
            rest = 3,//静置
            protect = 4,//保护
            purse = 5,//脉冲
            stop = 6,//停止
            finish = 7,//完成
        }

        /// <summary>
        /// Step codes sent in StructRealTimeData.StepName by StepTypeChange. The values are not
        /// contiguous, and 0 (undefine) stands for every step type that has no code here.
        /// </summary>
        public enum StepNames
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

        /// <summary>
        /// Win32 call that sets the machine clock from local-time fields. It returns false and
        /// leaves the clock unchanged when the process lacks the privilege to change system time.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern bool SetLocalTime(ref SYSTEMTIME Time);
        /// <summary>
        /// Counterpart of SetLocalTime: fills the struct from the current local clock.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern void GetLocalTime(ref	SYSTEMTIME Time);
        /// <summary>
        /// Sequential layout of eight ushort fields matches the Win32 SYSTEMTIME struct field for
        /// field, so it can be passed by ref to the Kernel32 calls above.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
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
            /// Copies a DateTime field by field. The DayOfWeek cast gives Sunday = 0 through
            /// Saturday = 6, the same numbering SYSTEMTIME uses, and no DateTime field can exceed a
            /// ushort.
            /// </summary>
            public void FromDateTime(DateTime time)
            {
                wYear = (ushort)time.Year;
                wMonth = (ushort)time.Month;
                wDayOfWeek = (ushort)time.DayOfWeek;
                wDay = (ushort)time.Day;
                wHour = (ushort)time.Hour;
                wMinute = (ushort)time.Minute;
                wSecond = (ushort)time.Second;
                wMilliseconds = (ushort)time.Millisecond;
            }
            /// <summary>
            /// Rebuilds a DateTime from the fields and ignores wDayOfWeek. A default struct (month
            /// and day 0) makes the DateTime constructor throw ArgumentOutOfRangeException.
            /// </summary>
            public DateTime ToDateTime()
            {
                return new DateTime(wYear, wMonth, wDay, wHour, wMinute, wSecond, wMilliseconds);
            }
            public static DateTime ToDateTime(SYSTEMTIME time)
            {
                return time.ToDateTime();
            }
        }
        /// <summary>
        /// Listening TCP socket created in Start. Every reply goes through it to the socket the
        /// request arrived on.
        /// </summary>
        private ServerSocket _socket;
        /// <summary>
        /// Most recent UDP socket created by NewConnectionFun. The sockets actually used to send
        /// live data are the ones held in _dicIpToSocketUdp.
        /// </summary>
        private SocketUdp _socketUdp;
        private MainFrame _parent;
        /// <summary>
        /// Result list for the start request in progress. SendDevStartResp refills it, TryStartChl
        /// polls it and passes it to SendStartStep. There is one instance for the whole server,
        /// cleared at the start of each request.
        /// </summary>
        private MesResult _mesRes = new MesResult();

        /// <summary>
        /// Maps a channel key (Channel.ToString()) to its 40-char flow GUID. It is filled from the
        /// ini file on each new connection and from each start request, and OnRtData reads it to
        /// decide which channels to report.
        /// </summary>
        private Dictionary<String, char[]> _dicFlowGuid = new Dictionary<String, char[]>();
        /// <summary>
        /// Clients whose OnLineMsg event already carries _client_OnLineMsg, so a new connection
        /// does not subscribe twice. Cleared whenever a UDP socket closes.
        /// </summary>
        private Dictionary<Client, Boolean> _dicActionAddCheck = new Dictionary<Client, bool>();
        /// <summary>
        /// Test start time per channel, as the string returned by MySql.GetStartTime. Set on
        /// TestIDStart and turned into epoch seconds by OnRtData.
        /// </summary>
        private Dictionary<Channel, string> _dicChnlStartTime = new Dictionary<Channel, string>();
        /// <summary>
        /// Maps a peer IP address to the UDP socket that live data is sent to. It is keyed only by
        /// address, so a second connection from the same IP replaces the entry.
        /// </summary>
        private Dictionary<string, SocketUdp> _dicIpToSocketUdp = new Dictionary<string, SocketUdp>();
        ///插入通道guid时需要加锁
        private object _mutexGuid = new object();

        public ServerManager()
        {

        }

        /// <summary>
        /// Creates the listener on the configured TCP port and wires four events: new connection,
        /// raw data, close, and the queued-packet callback that produces replies. Exceptions are
        /// logged and swallowed, so the caller gets no signal that the port could not be opened.
        /// </summary>
        public void Start(MainFrame parent)
        {
            try
            {
                this._parent = parent;
                this._socket = new ServerSocket(this._parent.SysConfig.sysSet.PortTCP.ToString());
                this._socket.NewAcceptMsg += new SocketBase.NetMsg(NewConnectionFun);
                this._socket.DealRevData += DealSocketMessage;
                this._socket.CloseSocket += new Action<System.Net.Sockets.Socket>(CloseSocketConnection);
                this._socket.actionDealResp += new Action<PacketFC, System.Net.Sockets.Socket>(DealResponse);

                LogFile.LogHit(string.Format("启动TCP-API"));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ServerManager.Start:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Answers a heartbeat by encoding the received packet back, unchanged, to the same socket.
        /// </summary>
        private void SendLifeFrame(PacketFC packet, System.Net.Sockets.Socket so)
        {
            PacketLifeFrmae pk = packet as PacketLifeFrmae;
            List<Byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }
        /// <summary>
        /// The epoch is treated as UTC and shifted to local time, so pk.Time is read as a Unix
        /// timestamp. The clock is set to the matching local time; for example, 0 on a UTC+8
        /// machine gives 1970-01-01 08:00. On success Code is 0 and offline monitor devices get a
        /// time sync; on failure Code is -1. The reply is sent in both cases.
        /// </summary>
        private void SendTimeSyncResp(PacketFC packet, System.Net.Sockets.Socket so)
        {//时间同步
            SYSTEMTIME _sys = new SYSTEMTIME();
            PacketTimeSync pk = packet as PacketTimeSync;
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            DateTime time1 = startTime.AddSeconds(pk.Time);
            _sys.FromDateTime(time1);
            if (SetLocalTime(ref _sys))
            {
                pk.Code = 0;
                //同步工装板时间
                List<Device> listDev = null;
                // listDev is overwritten for each connected client, so only the monitor devices of
                // the last connected client in the dictionary's order get the sync.
                foreach (var item in _parent.DicClient)
                {
                    if (item.Value.Connected)
                    {
                        listDev = item.Value.LookForAllDev(DevType.type.DEV_MONITOR);
                    }
                }
                if (listDev != null)
                {
                    foreach (var dev in listDev)
                    {//离线工装板
                        if (!dev.IsOnline)
                        {
                            _parent.SetZwjTimeSync(dev.DevType, dev.DevID);
                        }
                    }
                }
            }
            else
            {
                pk.Code = -1;
            }
            List<Byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// Reports version and address data for every online monitor device of every connected
        /// client, plus this program's own version. Each device with at least one online channel
        /// adds a ZWJinfoStruct and a buffer of 32 chars per online channel holding that channel's
        /// Ver. For example, 3 online channels give MainChnl 3 and a 96-char buffer, with channel k
        /// at offset k*32.
        /// </summary>
        private void SendDevInfoResp(PacketFC packet, System.Net.Sockets.Socket so)
        {
            PacketDevQuery pk = packet as PacketDevQuery;
            List<ZWJinfoStruct> listZwjInfo = new List<ZWJinfoStruct>();
            int iZwjnums = 0;
            foreach (var item in _parent.DicClient)
            {
                if (!item.Value.Connected)
                {
                    continue;
                }
                List<Device> listDev = (item.Value).LookForAllDev(DevType.type.DEV_MONITOR);
                var listOnline = listDev.Where(q => q.IsOnline == true);
                foreach (var dev in listOnline)
                {
                    ZWJinfoStruct zwjInfo = new ZWJinfoStruct();
                    // The count includes online devices that have no online channels, while
                    // ListzwjInfo only receives devices with at least one. ZwjNums can therefore
                    // exceed the list length.
                    iZwjnums++;
                    //下位机
                    zwjInfo.ZwjVer = new byte[4];
                    GetZwjVer(zwjInfo.ZwjVer, dev.ZwjVer);

                    uint ip = StrChg.GetIpFromStr(dev.IP);
                    zwjInfo.IpAddr = (int)ip;
                    // VoltRange above 5 reports DevType 2; anything up to and including 5 reports
                    // 1.
                    if (dev.VoltRange > 5)
                    {//大电压工装板
                        zwjInfo.DevType = 2;
                    }
                    else
                    {//默认小电压工装板
                        zwjInfo.DevType = 1;
                    }
                    zwjInfo.Protocol = 1;
                    List<char[]> listXwjVer = new List<char[]>();
                    var chlOnlines = item.Value.LookForChls(dev.DevType, dev.DevID).Where(p => p.IsOnline == true);
                    if (chlOnlines.Count() >= 1)
                    {
                        zwjInfo.MainChnl = chlOnlines.Count();
                        char[] xwjver = new char[zwjInfo.MainChnl * 32];
                        int index = 0;
                        foreach (var chl in chlOnlines)
                        {
                            // DicXwjInfo is keyed by XwjID + 1. Take(32) cuts longer version
                            // strings, and shorter ones leave '\0' in the rest of that 32-char
                            // slot.
                            dev.DicXwjInfo[chl.XwjID + 1].Ver.Take(32).ToArray().CopyTo(xwjver, index * 32);
                            index++;
                        }
                        listXwjVer.Add(xwjver);
                        listZwjInfo.Add(zwjInfo);
                        // The versions are stored against the same zwjInfo instance that was just
                        // added to the list.
                        pk.XwjVerAll[zwjInfo] = listXwjVer;
                    }

                }
            }
            pk.ZwjNums = iZwjnums;
            pk.ListzwjInfo = listZwjInfo;
            // Code is set to 0 only when at least one device was listed; otherwise it keeps
            // whatever value the decoded packet held.
            if (pk.ListzwjInfo.Count > 0)
            {
                pk.Code = 0;
            }
            //上位机
            string swjver = this._parent.ProductVersion.ToString();
            GetSwjVer(pk.SwjVer, swjver);
            List<Byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// Handles a start request for channels on the monitor device whose IP matches pk.Ip,
        /// always using the client at 127.0.0.1. Each requested entry is put into _mesRes. Entries
        /// that cannot start are pre-marked Finished with Result false; only startable ones are
        /// left unfinished for TryStartChl to wait on.
        /// </summary>
        private void SendDevStartResp(PacketFC packet, System.Net.Sockets.Socket so)
        {
            List<Channel> listDevStart = new List<Channel>();

            DevStartPacket pk = packet as DevStartPacket;
            string zwjIp = StrChg.GetIpFromUint32((UInt32)pk.Ip);
            var client = this._parent.LookForClient("127.0.0.1");
            // A null client short-circuits the lookup, so dev is null too. With a null dev, every
            // entry is still added, as a finished failure.
            var dev = client?.LookForAllDev(DevType.type.DEV_MONITOR).Find(q => q.IP == zwjIp);
            if (client != null)
            {
                this._mesRes.ListChnl.Clear();
                // ChnlMesStruct must be a reference type, since its fields are assigned through
                // the foreach variable. The entries in _mesRes and in pk.ListChnlmes are therefore
                // the same objects, and any later Finished or Result change shows in the encoded
                // reply.
                foreach (var chnl in pk.ListChnlmes)
                {
                    chnl.Finished = true;
                    chnl.Result = false;
                    if (dev != null)
                    {
                        // ChnlIndex packs the unit and a zero-based channel index. For example,
                        // 2005 gives unit 2 and index 5, which is looked up as channel ID 6.
                        int iChlIndex = chnl.ChnlIndex % 1000;
                        int iUnit = chnl.ChnlIndex / 1000;
                        Channel chl = client.LookForChl(DevType.type.DEV_REGISTER, dev.DevID, iUnit, iChlIndex + 1);
                        if (chl == null)
                        {
                            this._mesRes.ListChnl.Add(chnl);
                            continue;
                        }
                        // A channel can start when it is online, its auxiliary link is online and
                        // WorkType.AllowStart accepts its work state. Barcode and remark are
                        // stored on the channel before the start is sent.
                        if (chl.IsOnline && chl.IsAuxOnline && WorkType.AllowStart(chl.WorkTypee))
                        {
                            chl.Barcode = chnl.BatteryCode;
                            chl.StartRemark = chnl.BatteryMark;
                            listDevStart.Add(chl);
                            chnl.Finished = false;
                        }
                    }
                    this._mesRes.ListChnl.Add(chnl);
                }
                // On failure every entry is marked Finished while Result stays false, so the reply
                // reports all channels as failed.
                if (!TryStartChl(listDevStart, pk, client))
                {
                    for (int i = 0; i < pk.ListChnlmes.Count(); i++)
                    {
                        pk.ListChnlmes[i].Finished = true;
                    }
                }

            }
            else
            {
                foreach (var chnl in pk.ListChnlmes)
                {
                    chnl.Result = false;
                    chnl.Finished = true;
                }
            }
            List<Byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// Stop: AllowActionCheck with type 0 keeps only channels that WorkType.AllowStop accepts
        /// and records the rest in pk.ListErrChnl. If the client, or an online device with that IP,
        /// is missing, every requested channel is reported as an error and nothing is sent.
        /// </summary>
        private void SendDevStopResp(PacketFC packet, System.Net.Sockets.Socket so)
        {

            DevStopPacket pk = packet as DevStopPacket;
            List<Channel> listDevStop = new List<Channel>();
            var client = this._parent.LookForClient("127.0.0.1");
            string zwjIp = StrChg.GetIpFromUint32((UInt32)pk.Ip);
            var listErrChnl = pk.ListErrChnl;
            var listChnl = pk.ListChnl;
            if (!AllowActionCheck(client, listDevStop, zwjIp, listChnl, listErrChnl, 0))
            {
                foreach (var iChnl in pk.ListChnl)//返回失败
                {
                    pk.ListErrChnl.Add(iChnl);
                }
            }
            else
            {
                (client as Network.OnLineEx).SendStop(listDevStop,
                    this._parent.SysConfig.sysSet.AllowStopWhenPause);
                //等待确认停止后重置绿色跳步、停止标志
                System.Threading.Thread.Sleep(500);
                // The fixed 500 ms sleep runs on this handler's thread, so the reply is delayed by
                // at least that long.
                client.SendResetChlStatus(listDevStop, true);
            }
            List<Byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// Pause uses the same AllowStop filter and the same SendStop call as the stop handler, but
        /// skips the follow-up status reset.
        /// </summary>
        private void SendDevPauseResp(PacketFC packet, System.Net.Sockets.Socket so)
        {
            DevPausePacket pk = packet as DevPausePacket;
            List<Channel> listDevStop = new List<Channel>();
            var client = this._parent.LookForClient("127.0.0.1");
            string zwjIp = StrChg.GetIpFromUint32((UInt32)pk.Ip);
            var listErrChnl = pk.ListErrChnl;
            var listChnl = pk.ListChnl;
            if (!AllowActionCheck(client, listDevStop, zwjIp, listChnl, listErrChnl, 0))
            {
                foreach (var iChnl in pk.ListChnl)//返回失败
                {
                    pk.ListErrChnl.Add(iChnl);
                }
            }
            else
            {
                (client as Network.OnLineEx).SendStop(listDevStop,
                    this._parent.SysConfig.sysSet.AllowStopWhenPause);
            }
            List<Byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }
        /// <summary>
        /// Jump: JumpDevChnl picks the channels WorkType.AllowJump accepts, and each gets the same
        /// target step; for example, three accepted channels and StepIndex 4 send [4, 4, 4].
        /// SendJump is called even when no channel was accepted, with empty lists.
        /// </summary>
        private void SendDevJumpResp(PacketFC packet, System.Net.Sockets.Socket so)
        {
            DevJumpPacket pk = packet as DevJumpPacket;
            List<Channel> listDevStop = new List<Channel>();
            var client = this._parent.LookForClient("127.0.0.1");
            string zwjIp = StrChg.GetIpFromUint32((UInt32)pk.Ip);
            if (!JumpDevChnl(client, listDevStop, zwjIp, pk))
            {
                foreach (var iChnl in pk.ListChnl)//返回失败
                {
                    pk.ListErrChnl.Add(iChnl);
                }
            }
            List<int> listStepIndex = new List<int>();
            for (int i = 0; i < listDevStop.Count; i++)
            {
                listStepIndex.Add(pk.StepIndex);
            }
            client.SendJump(listDevStop, listStepIndex);
            List<Byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// Clears alarms: type 2 filters by WorkType.AllowResetAlarm, then requests the reset for
        /// the accepted channels under the device's DEV_REGISTER ID. dev is looked up without the
        /// online test, but the check passing means an online device with that IP exists.
        /// </summary>
        private void SendAlarmClear(PacketFC packet, System.Net.Sockets.Socket so)
        {
            AlarmClearPacket pk = packet as AlarmClearPacket;
            List<Channel> listDevStop = new List<Channel>();
            var client = this._parent.LookForClient("127.0.0.1");
            string zwjIp = StrChg.GetIpFromUint32((UInt32)pk.Ip);
            var dev = client?.LookForAllDev(DevType.type.DEV_MONITOR).Find(q => q.IP == zwjIp);
            var listErrChnl = pk.ListErrChnl;
            var listChnl = pk.ListChnl;
            if (!AllowActionCheck(client, listDevStop, zwjIp, listChnl, listErrChnl, 2))
            {
                foreach (var iChnl in pk.ListChnl)//返回失败
                {
                    pk.ListErrChnl.Add(iChnl);
                }
            }
            else
            {
                client.SendGetAlarm(DevType.type.DEV_REGISTER, dev.DevID, false, listDevStop);
            }
            List<Byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// Continue: type 1 keeps the channels WorkType.AllowContinue accepts and sends the
        /// continue command only for those.
        /// </summary>
        private void SendDevContinueResp(PacketFC packet, System.Net.Sockets.Socket so)
        {
            DevContinuePacket pk = packet as DevContinuePacket;
            List<Channel> listDevStop = new List<Channel>();
            var client = this._parent.LookForClient("127.0.0.1");
            string zwjIp = StrChg.GetIpFromUint32((UInt32)pk.Ip);
            var listErrChnl = pk.ListErrChnl;
            var listChnl = pk.ListChnl;
            if (!AllowActionCheck(client, listDevStop, zwjIp, listChnl, listErrChnl, 1))
            {
                foreach (var iChnl in pk.ListChnl)//返回失败
                {
                    pk.ListErrChnl.Add(iChnl);
                }
            }
            else
            {
                client.SendContinue(listDevStop);
            }
            List<Byte> data = new List<byte>();
            pk.Encode(data);
            _socket.SendCmd(data, so);
        }

        /// <summary>
        /// Returns false only when the client is null or no online monitor device has the IP.
        /// Otherwise it returns true, appending each channel that is missing, offline, aux-offline
        /// or not jumpable to pk.ListErrChnl and collecting the rest into listDevStop.
        /// </summary>
        private bool JumpDevChnl(Client client, List<Channel> listDevStop, string zwjIp, DevJumpPacket pk)
        {
            if (client != null)
            {
                var dev = client.LookForAllDev(DevType.type.DEV_MONITOR).Find(q => q.IP == zwjIp && q.IsOnline);
                if (dev == null)
                {
                    return false;
                }
                foreach (var iChnl in pk.ListChnl)
                {
                    int iChlIndex = iChnl % 1000;
                    int iUnit = iChnl / 1000;
                    Channel chl = client.LookForChl(DevType.type.DEV_REGISTER, dev.DevID, iUnit, iChlIndex + 1);
                    if (chl != null && chl.IsOnline && chl.IsAuxOnline && WorkType.AllowJump(chl.WorkTypee))
                    {
                        listDevStop.Add(chl);
                    }
                    else
                    {
                        pk.ListErrChnl.Add(iChnl);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Shared filter for stop (0), continue (1) and alarm reset (any other value). It returns
        /// false only for a null client or when no online monitor device has zwjIp, before touching
        /// the lists. Otherwise it returns true, with passing channels in listDevStop and each
        /// failing one appended to listErrChnl, which callers pass as the packet's own list.
        /// </summary>
        private bool AllowActionCheck(Client client, List<Channel> listDevStop, string zwjIp, List<Int16> listChnl, List<Int16> listErrChnl, int iType/*0：STOP 1:Continue 2：ResetAlarm*/)
        {
            if (client != null)
            {
                //工装板
                var dev = client.LookForAllDev(DevType.type.DEV_MONITOR).Find(q => q.IP == zwjIp && q.IsOnline);
                if (dev == null)
                {
                    return false;
                }
                foreach (var iChnl in listChnl)
                {
                    // Same unit*1000 + index packing as the start request; for example, 1003 is
                    // unit 1, channel ID 4.
                    int iChlIndex = iChnl % 1000;
                    int iUnit = iChnl / 1000;
                    Channel chl = client.LookForChl(DevType.type.DEV_REGISTER, dev.DevID, iUnit, iChlIndex + 1);
                    if (chl != null && chl.IsOnline && chl.IsAuxOnline)
                    {
                        if (iType == 0)
                        {
                            if (WorkType.AllowStop(chl.WorkTypee, chl.DevType,
                                this._parent.SysConfig.sysSet.AllowStopWhenPause))
                            {
                                listDevStop.Add(chl);
                                continue;
                            }
                        }
                        else if (iType == 1)
                        {
                            if(WorkType.AllowContinue(chl.WorkTypee))
                            {
                                listDevStop.Add(chl);
                                continue;
                            }
                        }
                        else
                        {
                            if (WorkType.AllowResetAlarm(chl.WorkTypee))
                            {
                                listDevStop.Add(chl);
                                continue;
                            }
                        }
                    }
                    // Reached for a missing or offline channel and for one whose state the chosen
                    // WorkType test rejects, because every accepted path continues past this line.
                    listErrChnl.Add(iChnl);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads the step file named in the packet, merges protection settings, checks the steps
        /// against the first channel's ranges and sends the start to all channels. It then records
        /// the flow GUID and waits for _mesRes to finish. It returns false with no start sent when
        /// the list is empty, the file fails to load, the file has over 255 steps on a type below
        /// DEV_MERGE, or any exception occurs.
        /// </summary>
        private bool TryStartChl(List<Channel> dicStart, DevStartPacket pk, Client client)
        {
            if (dicStart.Count < 1)
            {
                return false;
            }
            try
            {
                // Path arrives as a fixed-size char buffer; removing every '\0' leaves just the
                // file path.
                string path = new string(pk.Path).Replace("\0", "");
                var step = XmlStep.LoadStepFileForC_Lab(path);
                if (step == null || (step.ListStep.Count > 255 && dicStart[0].DevType < DevType.type.DEV_MERGE))
                {
                    return false;
                }
                // A non-empty return means the simulation data failed to load. The throw leads to
                // the catch below, which logs, shows the message and returns false.
                string ret = Steps.SimFile.LoadSimFile(step);
                if (!String.IsNullOrWhiteSpace(ret))
                {//加载模拟文件
                    LogFile.LogErr("ServerManager:工况文件加载出错！");
                    throw new Exception("工况文件加载出错！");
                }
                step.StepFileName = Path.GetFileName(path);
                //高级保护
                bool bSent = true;
                StepAtlPrt stepPrt = null;//高级保护会覆盖里面的发起CAN1，2或M高级保护，因此放在这里
                // Protection from file is loaded only when a single-start type is configured. The
                // first channel's DevUid and the AtlPrtApplyToAll flag are passed to LoadAtlPrt.
                if (this._parent.SysConfig.sysSet.PrtWhenSingleStartt != SystemSet.AdvancedType.Undefined)
                {//单通道启动，加载高级保护
                    bool applyToAll = this._parent.SysConfig.AtlPrtApplyToAll;
                    StepAtlPrt stepPrtGSF = null;
                    StepAtlPrt stepPrtBJA1AndKA1 = null;
                    string file;
                    if (!XmlProtect.LoadAtlPrt(applyToAll, dicStart[0].DevUid.ToString(),//起始通道的uid
                        out stepPrtGSF, out stepPrtBJA1AndKA1, out file))
                    {
                        // When loading fails, every _mesRes entry is marked finished and nothing
                        // is sent. The method still records GUIDs below and returns true, and the
                        // wait loop ends on its first pass.
                        foreach (var iChnl in this._mesRes.ListChnl)//返回失败
                        {
                            iChnl.Finished = true;
                        }
                        bSent = false;
                        LogFile.LogErr(string.Format("API启动测试，设备{0}加载高级保护参数失败", dicStart[0].DevID));
                    }
                    else//保存安全参数成功
                    {
                        // The configured type decides which loaded set overrides the step. Any
                        // other type leaves stepPrt null, so nothing is overridden.
                        if (this._parent.SysConfig.sysSet.PrtWhenSingleStartt == SystemSet.AdvancedType.OBVIVEL)
                        {
                            stepPrt = stepPrtBJA1AndKA1;
                        }
                        else if (this._parent.SysConfig.sysSet.PrtWhenSingleStartt == SystemSet.AdvancedType.GSF)
                        {
                            stepPrt = stepPrtGSF;
                        }
                    }
                }
                if (stepPrt != null && !SystemSet.IsALDETOR(this._parent.SysConfig.sysSet.StartModee)) //若覆盖高级保护，则NG2组管理菜单的相关保护也需清空
                {
                    stepPrt.Atl.Safe.ListN2Group.Clear();
                }
                // Merge order matters. First comes the whole-step protection (types below
                // DEV_MERGE only), then the step's own protection with range 0, then the override
                // with the first channel's ChgParalRange, so the override is applied last.
                if (bSent)
                {
                    //合并高级保护
                    if (dicStart[0].DevType < DevType.type.DEV_MERGE)
                    {
                        step.MergeWholePrt(this._parent.SysConfig.sysSet);
                    }
                    if (step.AtlPrt != null)
                    {//安全界面
                        step.MergeAtlPrt(step.AtlPrt.Atl, this._parent.SysConfig.sysSet, 0);
                    }
                    if (stepPrt != null)
                    {//覆盖安全界面
                        step.MergeAtlPrt(stepPrt.Atl, this._parent.SysConfig.sysSet, dicStart[0].ChgParalRange);
                    }
                    Channel Fchl = dicStart[0];
                    Device dev = client.LookForDev(Fchl.DevType, Fchl.DevID);
                    // Validation uses only the first channel's ranges, device type and device, so
                    // every channel in the list starts a step checked against that one channel.
                    step.CheckStep(Fchl.ListStepRange, Fchl.ChgParalRange, (int)Fchl.VoltRange, false, 0, 0, this._parent.SysConfig.sysSet, true, Fchl.DevType, dev);//与那边不同，不能把采样通道设大
                    if (step.ListCheckErr.Count > 0)
                    {
                        string strAllError = string.Empty;
                        // At most 30 errors go into the text; for example, 35 errors list entries
                        // 1 to 30 followed by an ellipsis.
                        int iXX = 0;
                        foreach (var it in step.ListCheckErr)
                        {
                            if (iXX++ >= 30)
                            {
                                strAllError += "...";
                                break;
                            }
                            strAllError += string.Format("[{0}] ", Resource.error);
                            if (!string.IsNullOrWhiteSpace(it.StepID))
                            {
                                strAllError += string.Format("[{0}]", Resource.singleCnd);
                                strAllError += string.Format(Resource1.stepNo, it.StepID) + "(" +
                                    StepType.Text(it.StepType) + "):" + it.Error + "\n";
                            }
                            else
                            {
                                strAllError += string.Format("[{0}] ", Resource.wholeCnd);
                                strAllError += string.Format("{0}\n", it.Error);
                            }
                        }
                        LogFile.LogErr(string.Format("启动工步失败:{0}", strAllError));
                        // MessageBox.Show blocks this handler until the user closes the box, so
                        // the reply to the caller waits as well.
                        MessageBox.Show(string.Format("启动工步失败:{0}", strAllError));
                        // Marking every entry finished lets the wait loop below end at once.
                        foreach (var iChnl in this._mesRes.ListChnl)//返回失败
                        {
                            iChnl.Finished = true;
                        }
                    }
                    else
                    {
                        // A version mismatch between the step and the device is only logged; the
                        // start is still sent.
                        var chlWrongVer = step.CheckZwjVer(dev);
                        if (chlWrongVer.Count > 0)
                        {
                            LogFile.LogErr(step.GetCheckZwjVerStr(chlWrongVer, client.AllowZwjFunc));
                        }

                        // _mesRes is passed as the context object. MesResult.OnActionResult is the
                        // member that marks its entries Finished and sets Result per channel.
                        client.SendStartStep(dicStart, step, this._mesRes as object);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including the one thrown for a bad simulation file, ends the
                // attempt with false before GUIDs are recorded.
                LogFile.LogErr(e.ToString());
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
            // The GUID is kept both in memory, under the lock OnRtData also takes, and in the ini
            // file keyed by channel, so NewConnectionFun can read it back on later connections.
            foreach (var item in dicStart)
            {//插入通道对应guid
                lock (this._mutexGuid)
                {
                    this._dicFlowGuid[item.ToString()] = pk.FlowGuid;
                }
                Common.IniFile.Write(Common.BTS.ConfigDir() + "\\CLabApi_Chnl2Guid.ini", "Chnl2Guid", item.ToString(),
                    new string(pk.FlowGuid));
            }
            // Polls every 100 ms for up to 1200 rounds, that is 120 s, until every _mesRes entry
            // is Finished. A timeout still returns true, and the reply is sent with whatever state
            // the entries have.
            int iTime = 0;
            while (true)
            {
                System.Threading.Thread.Sleep(100);
                bool isOK = true;
                foreach (var it in this._mesRes.ListChnl)
                {
                    if (!it.Finished)
                    {
                        isOK = false;
                        break;
                    }
                }
                if (isOK)
                {
                    break;
                }
                if (++iTime >= 1200)//2分钟超时
                {
                    break;
                }
            }
            return true;
        }

        #region 显示
        /// <summary>
        /// 处理接收到来自客户端的消息
        /// </summary>
        /// <param name="e"></param>
        private void _client_OnLineMsg(NetEvent e)
        {
            // Only RTData and TestIDStart are handled. FuncTime wraps the handling with a label
            // and the value 1000, and any exception is logged so it does not propagate into the
            // client's event call.
            switch (e.MsgType)
            {
                case NetEvent.type.RTData:
                case NetEvent.type.TestIDStart:
                    {
                        try
                        {
                            using (new FuncTime(string.Format("AutoLine 处理网络消息:{0}", e.MsgType), 1000))
                            {
                                switch (e.MsgType)
                                {
                                    case NetEvent.type.RTData:
                                        OnRtData(e);
                                        break;
                                    case NetEvent.type.TestIDStart:
                                        OnTestIDStart(e);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogFile.LogErr(ex.ToString());
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// Records, for each channel in the test-ID message, its test start time read from the
        /// database. If Msg1 is of any other type the list stays empty and nothing changes. A
        /// channel lookup that returns null throws, and the caller's catch logs it.
        /// </summary>
        void OnTestIDStart(NetEvent e)
        {
            Client client = e.Client as Client;
            List<BTSCS.PacketSendTestIDResp.ChlTestID> lstChlTestID = new List<BTSCS.PacketSendTestIDResp.ChlTestID>();
            if (e.Msg1 is List<BTSCS.PacketSendTestIDResp.ChlTestID>)
            {
                lstChlTestID = e.Msg1 as List<BTSCS.PacketSendTestIDResp.ChlTestID>;
            }

            foreach (var item in lstChlTestID)
            {
                Channel chnl = client.LookForChl(e.DevType, e.DevID, e.UnitID, item.ChlID);
                this._dicChnlStartTime[chnl] = Common.MySql.GetStartTime(chnl.SvrIP, (byte)chnl.DevType, chnl.DevID, chnl.UnitID, chnl.ChlID);
            }
        }

        /// <summary>
        /// 实时数据处理函数
        /// </summary>
        /// <param name="e"></param>
        void OnRtData(NetEvent e)
        {
            try
            {
                // Builds one PacketRealtimeData from a batch of channels and sends it to every
                // connected peer. Messages whose Msg1 is not a channel list, and empty batches,
                // are ignored.
                if (!(e.Msg1 is List<Channel>))
                {
                    return;
                }
                List<Channel> lstChnl = e.Msg1 as List<Channel>;
                if (lstChnl.Count > 0)
                {
                    Dictionary<String, char[]> dicFlowGuid;
                    lock(this._mutexGuid)
                    {
                        // Copying under the lock lets the loop test keys without holding the lock
                        // while start requests add GUIDs.
                        dicFlowGuid = new Dictionary<string, char[]>(this._dicFlowGuid);
                    }
                    
                    PacketRealtimeData packetRT = new PacketRealtimeData();
                    // The packet IP comes from the first channel's device, so every channel in the
                    // batch is reported under that address.
                    packetRT.Ip = (int)StrChg.GetIpFromStr(lstChnl[0].Dev.IP);
                    Int16 iChnlNum = 0;
                    foreach (Channel chl in lstChnl)
                    {
                        // Only online channels with a GUID entry are reported; after
                        // NewConnectionFun, every online channel has one.
                        if (!chl.IsOnline || !dicFlowGuid.ContainsKey(chl.ToString()))
                        {
                            continue;
                        }
                        StructRealTimeData rtd = new StructRealTimeData();
                        // Inverse of the request packing: unit 2 with ChlID 6 gives 2005.
                        rtd.ChnlIndex = (Int16)(chl.ChlID - 1 + chl.UnitID * 1000);//这个值是Unit,ch的，需要注意下
                        rtd.Status = WorkTypeChange(chl.WorkTypee, chl.StepType);
                        if (this._dicChnlStartTime.ContainsKey(chl))
                        {
                            // StartTime is seconds since the Unix epoch: the stored local time
                            // minus the epoch converted to local time. For example, on a UTC+8
                            // machine a stored 1970-01-01 08:01:00 gives 60.
                            DateTime dt = Convert.ToDateTime(this._dicChnlStartTime[chl]);
                            TimeSpan span = dt - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                            Double timeStamp = span.TotalSeconds;
                            rtd.StartTime = timeStamp;
                        }
                        else
                        {
                            rtd.StartTime = 0;
                        }
                        double dScale = 1;
                        // Current, capacity and energy are divided by the scale of the range from
                        // GetCurrRange; voltage and temperature are not.
                        dScale = Unit.GetCurrScale(GetCurrRange(chl), chl.DevType);//只能获取到工步里的范围;
                        rtd.TimeCost = chl.TestTime;//当前工步已耗时间
                        rtd.TotalTime = chl.TotalTime;
                        rtd.CircleIndex = (Int32)chl.Cycle;
                        rtd.StepIndex = (Int32)chl.StepID;
                        rtd.FlowIndex = 0;
                        rtd.StepName = StepTypeChange(chl.StepType);
                        rtd.FlowBatteriesVol = SystemUnit.ToDisplayValue(chl.Volt, Unit.UnitIndex.Volt);
                        rtd.Current = SystemUnit.ToDisplayValue(chl.Curr, Unit.UnitIndex.Current) / dScale;
                        // Temperature comes from the first auxiliary channel only; without one,
                        // the field keeps its default.
                        if (chl.ListAuxChl.Count > 0)
                        {
                            rtd.FlowBatteriesTem = SystemUnit.ToDisplayValue((float)chl.ListAuxChl[0].Temp, Unit.UnitIndex.Temp);
                        }
                        rtd.Capacity = SystemUnit.ToDisplayValue(chl.Cap, Unit.UnitIndex.Cap) / dScale;
                        rtd.Energy = SystemUnit.ToDisplayValue(chl.Eng, Unit.UnitIndex.Eng) / dScale;
                        rtd.InterResis = 0;
                        rtd.ACWaring = 0;
                        rtd.DCWaring = 0;
                        rtd.CircleChargeCap = 0;
                        rtd.CircleChargeEnergy = 0;
                        rtd.CircleDisChargeCap = 0;
                        rtd.CircleDisChargeEnergy = 0;
                        rtd.FlowGuid = this._dicFlowGuid[chl.ToString()];
                        packetRT.ListRetMes.Add(rtd);
                        iChnlNum++;
                    }
                    packetRT.ChnlNums = iChnlNum;

                    List<Byte> rtData = new List<byte>();
                    packetRT.Encode(rtData);
                    // The same packet goes to every peer in _dicIpToSocketUdp, not just the one
                    // that started the channel.
                    foreach (var val in _dicIpToSocketUdp.Values)
                    {//转发给对应上位机
                        val?.SendMes(rtData);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ServerManager::OnRtData Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// Prefers the current range of the running step and falls back to the channel's charge
        /// range when the step value is 0.
        /// </summary>
        private float GetCurrRange(Channel chl)
        {
            if (chl.CurrStepRange != 0)
            {
                return chl.CurrStepRange;
            }
            return chl.ChgCurrRange;
        }

        /// <summary>
        /// Translates the client's step type to the API step code. StepCCCVchgEx shares cccv_chg,
        /// and every step type without its own code, listed or not, returns undefine (0).
        /// </summary>
        private int StepTypeChange(StepType.type stepType)
        {
            switch (stepType)
            {
                case StepType.type.StepCCchg:
                    return (int)StepNames.cc_chg;
                case StepType.type.StepCVchg:
                    return (int)StepNames.cv_chg;
                case StepType.type.StepCPchg:
                    return (int)StepNames.cp_chg;
                case StepType.type.StepCCCVchg:
                    return (int)StepNames.cccv_chg;
                case StepType.type.StepCCCVchgEx:
                    return (int)StepNames.cccv_chg;
                case StepType.type.StepCCdsg:
                    return (int)StepNames.cc_dchg;
                case StepType.type.StepCVdsg:
                    return (int)StepNames.cv_dchg;
                case StepType.type.StepCPdsg:
                    return (int)StepNames.cp_dchg;
                case StepType.type.StepCCCVdsg:
                    return (int)StepNames.cccv_dchg;
                case StepType.type.StepShelveEnd:
                    return (int)StepNames.end;
                case StepType.type.StepRest:
                    return (int)StepNames.rest;
                case StepType.type.StepCir:
                    return (int)StepNames.undefine;
                case StepType.type.StepPause:
                    return (int)StepNames.pause;
                case StepType.type.StepPulseCur:
                    return (int)StepNames.undefine;
                case StepType.type.StepSim:
                    return (int)StepNames.sim;
                case StepType.type.StepNull:
                    return (int)StepNames.undefine;
                case StepType.type.StepSlope:
                    return (int)StepNames.slope;
                case StepType.type.StepPulseStep:
                    return (int)StepNames.undefine;
                case StepType.type.StepPulse:
                    return (int)StepNames.undefine;
                case StepType.type.StepFinish:
                    return (int)StepNames.undefine;
                case StepType.type.StepImpedance:
                    return (int)StepNames.undefine;
                case StepType.type.StepAcEng:
                    return (int)StepNames.undefine;
                case StepType.type.StepCustom:
                    return (int)StepNames.undefine;
                case StepType.type.StepNewBtsReset:
                    return (int)StepNames.undefine;
                default:
                    return (int)StepNames.undefine;
            }
        }

        /// <summary>
        /// Maps the work state to a ChnlStatus code. A running channel (WorkShelve) is split by
        /// step type into charge, discharge or rest.
        /// </summary>
        private int WorkTypeChange(WorkType.type type, StepType.type stepType)
        {
            switch (type)
            {
                // All the jump and finish states report finish.
                case WorkType.type.WorkFinishShelve:
                case WorkType.type.WorkFinishWithShelveNoAdjV:
                case WorkType.type.WorkEngJump:
                case WorkType.type.WorkCapJump:
                case WorkType.type.WorkRegStartJump:
                case WorkType.type.WorkRegEndJump:
                case WorkType.type.WorkCyleJump:
                    return (int)ChnlStatus.finish;
                case WorkType.type.WorkShelving:
                case WorkType.type.WorkModelDelay:
                case WorkType.type.WorkProtect:
                    return (int)ChnlStatus.protect;
                case WorkType.type.WorkShelve:
                    // Any step type not named in these two groups reports rest while the channel
                    // is running.
                    switch (stepType)
                    {
                        case StepType.type.StepCCCVchg:
                        case StepType.type.StepPulseCur:
                        case StepType.type.StepCCchg:
                        case StepType.type.StepCCCVchgEx:
                        case StepType.type.StepCPchg:
                            return (int)ChnlStatus.charge;
                        case StepType.type.StepCPdsg:
                        case StepType.type.StepCVdsg:
                        case StepType.type.StepCCCVdsg:
                        case StepType.type.StepCCdsg:
                            return (int)ChnlStatus.discharge;
                        default:
                            return (int)ChnlStatus.rest;
                    }
                case WorkType.type.WorkRest:
                    return (int)ChnlStatus.rest;
                // WorkNormal is reported as offline (0), the same code as any unlisted state.
                case WorkType.type.WorkNormal:
                    return (int)ChnlStatus.offline;
                case WorkType.type.WorkPause:
                case WorkType.type.WorkSysPause:
                    return (int)ChnlStatus.purse;
                case WorkType.type.WorkStop:
                    return (int)ChnlStatus.stop;
                default:
                    return (int)ChnlStatus.offline;
            }
        }
        #endregion

        private void GetSwjVer(byte[] swjVer, string swjver)
        {
            try
            {
                string[] strs = swjver.Split('.');
                swjVer[0] = (byte)int.Parse(strs[0]);
                swjVer[1] = (byte)int.Parse(strs[1]);
                swjVer[2] = (byte)int.Parse(strs[2]);
                int iT = int.Parse(strs[3]);
                if (iT >= 256)
                {
                    iT = iT % 256;
                }
                swjVer[3] = (byte)iT;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ServerManager::GetSwjVer:" + ex.ToString());
                swjVer = new byte[4];
            }
        }

        /// <summary>
        /// Parses a four-part dotted version string into four bytes. Byte 0 is the digits before
        /// 'S' in part 0 times 10, plus the single digit after '_'. Bytes 1 and 2 are parts 1 and
        /// 2, and byte 3 is the number between 'S' and '-' in part 3. For example, 1S_2.3.4.S5-x
        /// gives 12, 3, 4, 5. Any other shape throws and is logged, leaving the bytes written so
        /// far.
        /// </summary>
        private void GetZwjVer(byte[] byZwjVer, string strZwjVer)
        {
            try
            {
                var strs = strZwjVer.Split('.');
                int iPos = strs[0].IndexOf('S');
                String strH = strs[0].Substring(0, iPos);
                iPos = strs[0].IndexOf('_');
                String strL = strs[0].Substring(iPos + 1, 1);
                byZwjVer[0] = (byte)(int.Parse(strH) * 10 + int.Parse(strL));
                byZwjVer[1] = (byte)int.Parse(strs[1]);
                byZwjVer[2] = (byte)int.Parse(strs[2]);
                iPos = strs[3].IndexOf('S');
                int iPos2 = strs[3].IndexOf('-');
                strH = strs[3].Substring(iPos + 1, iPos2 - 1 - iPos);
                byZwjVer[3] = (byte)int.Parse(strH);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ServerManager::GetZwjVer:" + ex.ToString());
                byZwjVer = new byte[4];
            }
        }

        /// <summary>
        /// Maps the command word to an empty packet of the matching type; unknown commands are
        /// dropped with no reply. The full buffer, command word included, goes to Decode before the
        /// packet is queued for DealResponse.
        /// </summary>
        private void AnalysisCmd(UInt16 cmd, List<Byte> data, System.Net.Sockets.Socket so)
        {
            PacketFC packet;
            switch (cmd)
            {
                case (UInt16)NetCmd.OPT_REQIUR:
                    {
                        packet = new PacketLifeFrmae();
                    }
                    break;
                case (UInt16)NetCmd.OPT_TIME_SYNC:
                    {
                        packet = new PacketTimeSync();
                    }
                    break;
                case (UInt16)NetCmd.OPT_DEVINFO:
                    {
                        packet = new PacketDevQuery();
                    }
                    break;
                case (UInt16)NetCmd.OPT_DEV_START:
                    {
                        packet = new DevStartPacket();
                    }
                    break;
                case (UInt16)NetCmd.OPT_DEV_STOP:
                    {
                        packet = new DevStopPacket();
                    }
                    break;
                case (UInt16)NetCmd.OPT_DEV_PAUSE:
                    {
                        packet = new DevPausePacket();
                    }
                    break;
                case (UInt16)NetCmd.OPT_DEV_Continue:
                    {
                        packet = new DevContinuePacket();
                    }
                    break;
                case (UInt16)NetCmd.OPT_DEV_JUMP:
                    {
                        packet = new DevJumpPacket();
                    }
                    break;
                case (UInt16)NetCmd.OPT_DEV_CLEAR_ALARM:
                    {
                        packet = new AlarmClearPacket();
                    }
                    break;
                default:
                    {
                        return;
                    }
            }
            packet.Decode(data);
            _socket.AddMesToListParent(packet, so); //线程池中处理
        }

        /// <summary>
        /// Raised by the socket for each queued packet. It dispatches on packet.Cmd to the matching
        /// handler, and each handler sends its own reply; commands without a case get no reply.
        /// </summary>
        private void DealResponse(PacketFC packet, System.Net.Sockets.Socket so)
        {
            LogFile.LogHit(string.Format("TCP-API：处理消息并回应"));
            switch (packet.Cmd)
            {
                case (UInt16)NetCmd.OPT_REQIUR:
                    {
                        SendLifeFrame(packet, so);
                    }
                    break;
                case (UInt16)NetCmd.OPT_TIME_SYNC:
                    {
                        SendTimeSyncResp(packet, so);
                    }
                    break;
                case (UInt16)NetCmd.OPT_DEVINFO:
                    {
                        SendDevInfoResp(packet, so);
                    }
                    break;
                case (UInt16)NetCmd.OPT_DEV_START:
                    {
                        SendDevStartResp(packet, so);
                    }
                    break;
                case (UInt16)NetCmd.OPT_DEV_STOP:
                    {
                        SendDevStopResp(packet, so);
                    }
                    break;
                case (UInt16)NetCmd.OPT_DEV_PAUSE:
                    {
                        SendDevPauseResp(packet, so);
                    }
                    break;
                case (UInt16)NetCmd.OPT_DEV_Continue:
                    {
                        SendDevContinueResp(packet, so);
                    }
                    break;
                case (UInt16)NetCmd.OPT_DEV_JUMP:
                    {
                        SendDevJumpResp(packet, so);
                    }
                    break;
                case (UInt16)NetCmd.OPT_DEV_CLEAR_ALARM:
                    {
                        SendAlarmClear(packet, so);
                    }
                    break;
                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Disposes and forgets the UDP socket for the closing peer's address; a peer with no entry
        /// is ignored.
        /// </summary>
        private void CloseSocketConnection(System.Net.Sockets.Socket so)
        {
            string zwjIp = ((System.Net.IPEndPoint)so.RemoteEndPoint).Address.ToString();
            if (!this._dicIpToSocketUdp.ContainsKey(zwjIp))
            {
                return;
            }
            this._dicIpToSocketUdp[zwjIp].Dispose();
            this._dicIpToSocketUdp.Remove(zwjIp);
            LogFile.LogHit(string.Format("关闭一个TCP-API连接"));
        }

        /// <summary>
        /// The first UInt16 of the buffer is the command word; the local read index is not passed
        /// on.
        /// </summary>
        private void DealSocketMessage(List<Byte> data, System.Net.Sockets.Socket so)
        {
            LogFile.LogHit(string.Format("TCP-API：接受消息"));
            int index = 0;
            UInt16 cmd = EncodeDecodeBase.DecodeUInt16(data, ref index);
            AnalysisCmd(cmd, data, so);
        }

        /// <summary>
        /// For each new TCP peer, opens a UDP socket back to the peer's address on the configured
        /// UDP port and reloads the flow GUID of every online channel from the ini file. It then
        /// subscribes to the client's messages once. A missing ini key yields an empty string
        /// padded to 40 spaces, so every online channel gets a GUID entry.
        /// </summary>
        private void NewConnectionFun(System.Net.Sockets.Socket so)
        {
            //zwjIP与ip相同
            string zwjIp = ((System.Net.IPEndPoint)so.RemoteEndPoint).Address.ToString();

            this._socketUdp = new SocketUdp(zwjIp, this._parent.SysConfig.sysSet.PortUDP.ToString());
            this._socketUdp.CloseSocket += this.CloseSocketConnectionUdp;
            this._dicIpToSocketUdp[zwjIp] = this._socketUdp;
            //启动后才有客户端
            Client client = this._parent.LookForClient("127.0.0.1");
            string strGuid2ChnlPath = Common.BTS.ConfigDir() + @"\CLabApi_Chnl2Guid.ini";
            foreach(var chl in client.LookForAllChls(DevType.type.DEV_REGISTER).Where(p=>p.IsOnline))
            {
                string strGuid = string.Empty;
                strGuid = Common.IniFile.Read(strGuid2ChnlPath, "Chnl2Guid", chl.ToString(), strGuid, 1024);
                this._dicFlowGuid[chl.ToString()] = strGuid.PadRight(40).ToCharArray();
            }
            // _dicActionAddCheck stops the handler from being added twice to the same client
            // across connections.
            if (!this._dicActionAddCheck.ContainsKey(client))
            {
                (client as Network.OnLine).OnLineMsg += new Network.NetMsg(_client_OnLineMsg);
                this._dicActionAddCheck[client] = true;
            }
            LogFile.LogErr(string.Format("TCP-Api:新的连接"));
        }

        /// <summary>
        /// When any peer's UDP socket closes, the handler is removed from every subscribed client
        /// and the map is cleared, so the next new connection subscribes again.
        /// </summary>
        private void CloseSocketConnectionUdp(SocketUdpBase so)
        {
            foreach (var item in this._dicActionAddCheck)
            {
                if (item.Value)
                {
                    (item.Key as Network.OnLine).OnLineMsg -= new Network.NetMsg(_client_OnLineMsg);
                }
            }
            _dicActionAddCheck.Clear();
        }

        /// <summary>
        /// Holds the per-channel outcome of the current start request. Each entry carries the
        /// packet's packed channel index plus Finished and Result flags.
        /// </summary>
        public class MesResult
        {
            public List<DevStartPacket.ChnlMesStruct> ListChnl
            {
                get { return _listChnl; }
                set { _listChnl = value; }
            }
    
            private List<DevStartPacket.ChnlMesStruct> _listChnl = new List<DevStartPacket.ChnlMesStruct>();
            public MesResult()
            {
            }
            /// <summary>
            /// Accepts a List&lt;Channel&gt; and ignores anything else. For each channel it
            /// rebuilds the packed index (unit 2 with ChlID 6 gives 2006 - 1 = 2005) and marks
            /// every matching entry Finished with bResult.
            /// </summary>
            public void OnActionResult(Object objChl, bool bResult)
            {
                List<Channel> chnls = objChl as List<Channel>;
                if (chnls == null)
                {
                    return;
                }
                foreach (var chnl in chnls)
                {
                    var chlIndex = (short)(chnl.ChlID + chnl.UnitID * 1000);
                    foreach (var item in _listChnl)
                    {
                        if (item.ChnlIndex == chlIndex -1)
                        {
                            item.Finished = true;
                            item.Result = bResult;
                        }
                    }
                }
            }
        }
    }
}
