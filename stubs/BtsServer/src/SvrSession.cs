// Stands in for the BtsServer service: one client connection. It cuts the byte stream into
// packets by the frame the client checks (8 x 0xFF, length at offset 10, 0x5A at the end) and
// answers each with the project's own packet classes (Network, BTSCS, BTSPLUS).
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using BTSCS;
using BTSPLUS;
using Google.ProtocolBuffers;
using Network;

namespace BtsServer
{
    public partial class SvrSession
    {
        private readonly BtsServer _server;
        private readonly TcpClient _tcp;
        private readonly NetworkStream _stream;
        private readonly object _sendLock = new object();
        private readonly List<byte> _recBuf = new List<byte>();
        /// <summary>
        /// Parts of split Plus messages, by command, until the part flagged End arrives.
        /// </summary>
        private readonly Dictionary<ushort, List<byte>> _subBuf = new Dictionary<ushort, List<byte>>();

        public bool LoggedIn { get; private set; }
        public bool Closed { get; private set; }

        public SvrSession(BtsServer server, TcpClient tcp)
        {
            _server = server;
            _tcp = tcp;
            _stream = tcp.GetStream();
        }

        public void Start()
        {
            Thread t = new Thread(ReceiveLoop) { IsBackground = true, Name = "BtsServer session" };
            t.Start();
        }

        public void Close()
        {
            Closed = true;
            LoggedIn = false;
            try
            {
                _tcp.Close();
            }
            catch (Exception)
            {
            }
        }

        private void ReceiveLoop()
        {
            byte[] buf = new byte[4096];
            try
            {
                while (!Closed)
                {
                    int n = _stream.Read(buf, 0, buf.Length);
                    if (n <= 0)
                    {
                        break;
                    }
                    for (int i = 0; i < n; i++)
                    {
                        _recBuf.Add(buf[i]);
                    }
                    byte[] packet;
                    while ((packet = NextPacket()) != null)
                    {
                        Handle(packet);
                    }
                }
            }
            catch (Exception ex)
            {
                if (!Closed)
                {
                    _server.Log("session ended: {0}", ex.Message);
                }
            }
            Close();
        }

        /// <summary>
        /// Takes the next whole packet off the buffer, dropping bytes that cannot start one.
        /// </summary>
        private byte[] NextPacket()
        {
            while (_recBuf.Count >= Packet.MIN_SIZE)
            {
                bool head = true;
                for (int i = 0; i < Packet.HEAD_FLAG_COUNT; i++)
                {
                    if (_recBuf[i] != Packet.HEAD_FLAG)
                    {
                        head = false;
                        break;
                    }
                }
                int len = Packet.GetMsgLenFromData(_recBuf);
                if (!head || len < Packet.MIN_SIZE || len >= 4096)
                {
                    _recBuf.RemoveAt(0);
                    continue;
                }
                if (_recBuf.Count < len)
                {
                    return null;
                }
                if (_recBuf[len - 1] != Packet.TAIL_FLAG)
                {
                    _recBuf.RemoveAt(0);
                    continue;
                }
                byte[] packet = _recBuf.GetRange(0, len).ToArray();
                _recBuf.RemoveRange(0, len);
                return packet;
            }
            return null;
        }

        private void Send(Packet packet)
        {
            List<byte> data = new List<byte>();
            packet.Encode(data);
            lock (_sendLock)
            {
                if (Closed) return;
                try
                {
                    _stream.Write(data.ToArray(), 0, data.Count);
                }
                catch (Exception)
                {
                    Close();
                }
            }
        }

        private void Handle(byte[] data)
        {
            byte cmd = Packet.GetCmdFromData(data);
            if (cmd == PacketConnect.CMD_CONNECT)
            {
                OnLogin(data);
            }
            else if (cmd == Packet.CMD_EX_SEND)
            {
                ushort cmdEx = Packet.GetCmdExFromData(data);
                if (cmdEx == PacketHeartBeat.CMD_HEART_BEAT)
                {
                    PacketHeartBeat req = new PacketHeartBeat();
                    if (req.Decode(data) >= 0)
                    {
                        PacketHeartBeatResp resp = new PacketHeartBeatResp();
                        resp.DevType = req.DevType;
                        resp.DevID = req.DevID;
                        Send(resp);
                    }
                }
                else
                {
                    lock (_server.Device)
                    {
                        OnExtended(cmdEx, data);
                    }
                }
            }
            else if (cmd == Packet.CMD_PLUS)
            {
                OnPlus(data);
            }
            else if (!OnUpgradeZwj(cmd, data))
            {
                _server.Log("command 0x{0:X2} not served", cmd);
            }
        }

        /// <summary>
        /// The older (extended) requests a client sends for any device: the download session's
        /// requests (DownloadService), the device list of a type, the combined devices built on a
        /// type, the channel view, the middle machine's address, and the versions and serial numbers the download writes into the
        /// data file.
        /// </summary>
        private void OnExtended(ushort cmdEx, byte[] data)
        {
            if (DownloadService.Handle(cmdEx, data, Dev.FindData, Send) || OnUpdateZwj(cmdEx, data) || OnPopedom(cmdEx, data) || OnPlcCommand(cmdEx, data) || OnBtscn(cmdEx, data))
            {
                return;
            }
            switch (cmdEx)
            {
                case PacketGetIP.CMD:
                    {
                        PacketGetIP req = new PacketGetIP();
                        if (req.Decode(data) < 0) break;
                        PacketGetIPResp resp = new PacketGetIPResp();
                        resp.DevType = req.DevType;
                        resp.DevID = req.DevID;
                        if (IsOurs(req))
                        {
                            // The middle machine answers on the server's own address.
                            PacketGetIPResp.IPInfo ip = new PacketGetIPResp.IPInfo();
                            ip.Ip1 = Common.StrChg.GetIpFromStr(_server.Options.DevIP ?? _server.Options.IP);
                            resp.ListIP.Add(ip);
                        }
                        else
                        {
                            resp.Result = (uint)Packet.TError.DevOffline;
                        }
                        Send(resp);
                        return;
                    }
                case PacketGetVersionInfo.CMD:
                    {
                        PacketGetVersionInfo req = new PacketGetVersionInfo();
                        if (req.Decode(data) < 0) break;
                        PacketGetVersionInfoResp resp = new PacketGetVersionInfoResp();
                        resp.DevType = req.DevType;
                        resp.DevID = req.DevID;
                        resp.UnitID = req.UnitID;
                        resp.ChlID = req.ChlID;
                        resp.TestID = req.TestID;
                        if (IsOurs(req))
                        {
                            resp.ServerVer = Ascii(SvrVersionText);
                            resp.CurServerVer = Ascii(SvrVersionText);
                            resp.ZwjVer = Ascii(Dev.SoftVersion);
                            resp.ZwjSn = Ascii(Dev.SN);
                            resp.MainXwjVer = Ascii(SimDevice.XwjSoftVersion);
                        }
                        else
                        {
                            resp.Result = (uint)Packet.TError.DevOffline;
                        }
                        Send(resp);
                        return;
                    }
                case PacketGetZwjSnEx.CMD:
                    {
                        PacketGetZwjSnEx req = new PacketGetZwjSnEx();
                        if (req.Decode(data) < 0) break;
                        PacketGetZwjSnExResp resp = new PacketGetZwjSnExResp();
                        resp.DevType = req.DevType;
                        resp.DevID = req.DevID;
                        resp.UnitID = req.UnitID;
                        resp.ChlID = req.ChlID;
                        resp.TestID = req.TestID;
                        if (IsOurs(req))
                        {
                            resp.ZwjSn.Guid = Dev.Guid(0);
                            resp.ZwjSn.SN = Ascii(Dev.SN);
                        }
                        else
                        {
                            resp.Result = (uint)Packet.TError.DevOffline;
                        }
                        Send(resp);
                        return;
                    }
                case PacketGetXwjSn.CMD:
                    {
                        PacketGetXwjSn req = new PacketGetXwjSn();
                        if (req.Decode(data) < 0) break;
                        PacketGetXwjSnResp resp = new PacketGetXwjSnResp();
                        resp.DevType = req.DevType;
                        resp.DevID = req.DevID;
                        resp.UnitID = req.UnitID;
                        resp.ChlID = req.ChlID;
                        resp.TestID = req.TestID;
                        if (IsOurs(req))
                        {
                            // One record per lower machine, numbered from 0.
                            for (int xwj = 1; xwj <= Dev.Units; xwj++)
                            {
                                PacketGetXwjSnResp.XwjSn sn = new PacketGetXwjSnResp.XwjSn();
                                sn.XwjID = (byte)(xwj - 1);
                                sn.Guid = Dev.Guid(xwj);
                                sn.SN = Ascii(string.Format("X{0:D3}{1:D3}{2:D2}", Dev.DevType, Dev.DevID, xwj));
                                sn.XwjFuncTion = 0x80000000;
                                resp.ListXwjSn.Add(sn);
                            }
                        }
                        else
                        {
                            resp.Result = (uint)Packet.TError.DevOffline;
                        }
                        Send(resp);
                        return;
                    }
                case PacketGetDevList612.CMD:
                    {
                        PacketGetDevList612 req = new PacketGetDevList612();
                        if (req.Decode(data) < 0) break;
                        PacketGetDevList612Resp resp = new PacketGetDevList612Resp();
                        resp.DevType = req.DevType;
                        if (req.DevType == Dev.DevType)
                        {
                            PacketGetDevList612Resp.DevInfo info = new PacketGetDevList612Resp.DevInfo();
                            info.DevID = Dev.DevID;
                            info.Version = Dev.Version;
                            info.Status = 1;
                            resp.ListDevInfo.Add(info);
                        }
                        Send(resp);
                        return;
                    }
                case PacketGetAllCombDev.CMD:
                    {
                        PacketGetAllCombDev req = new PacketGetAllCombDev();
                        if (req.Decode(data) < 0) break;
                        // The combined devices built on the device's channels (SimDevice.Maps.cs).
                        PacketGetAllCombDevResp resp = new PacketGetAllCombDevResp();
                        resp.DevType = req.DevType;
                        if (req.DevType == Dev.DevType) resp.ListDevID.AddRange(Dev.CombMaps.Keys);
                        Send(resp);
                        return;
                    }
                case PacketGetChlView.CMD:
                    {
                        PacketGetChlView req = new PacketGetChlView();
                        if (req.Decode(data) < 0) break;
                        PacketGetChlViewResp resp = new PacketGetChlViewResp();
                        resp.DevType = req.DevType;
                        resp.DevID = req.DevID;
                        if (req.DevType == Dev.DevType && req.DevID == Dev.DevID)
                        {
                            // One byte per real channel: each is a charge/discharge channel.
                            byte[] view = new byte[Dev.Channels.Count];
                            foreach (SimChannel c in Dev.Channels)
                            {
                                view[c.RealChlID] = (byte)Common.ChlType.type.CHL_CHG;
                            }
                            resp.ChlView = view;
                        }
                        else
                        {
                            resp.Result = (uint)Packet.TError.DevOffline;
                        }
                        Send(resp);
                        return;
                    }
            }
            if (OnExtendedMenu(cmdEx, data) || OnCombMap(cmdEx, data) || OnChlMapDb(cmdEx, data) || OnDevInfo(cmdEx, data) || OnFlushDf(cmdEx, data)) return;
            _server.Log("extended command 0x{0:X4} not served", cmdEx);
        }

        /// <summary>
        /// Login: the reply (0x80) names the device the login was queued for, then the server's
        /// version (0x81) follows.
        /// </summary>
        private void OnLogin(byte[] data)
        {
            PacketConnect req = new PacketConnect();
            if (req.Decode(data) < 0)
            {
                _server.Log("login packet refused");
                return;
            }
            _server.Log("login: client type {0}, version 0x{1:X}", req.ClientType, req.Version);
            _clientType = req.ClientType;
            PacketConnectResp resp = new PacketConnectResp();
            resp.DevType = req.DevType;
            resp.DevID = req.DevID;
            Send(resp);

            PacketGetSvrVer ver = new PacketGetSvrVer();
            ver.Version = ushort.MaxValue;
            ver.SvrVer = Ascii(SvrVersionText);
            Send(ver);
            LoggedIn = true;
        }

        private void OnPlus(byte[] data)
        {
            PacketPlus req = new PacketPlus(0);
            if (req.Decode(data) < 0)
            {
                _server.Log("Plus packet refused");
                return;
            }
            ushort cmd = Packet.GetCmdPlusExFromData(data);

            // A split message is answered part by part; its content is handled with the last part.
            if (!_subBuf.ContainsKey(cmd) || req.SubIndex == 0)
            {
                _subBuf[cmd] = new List<byte>();
            }
            _subBuf[cmd].AddRange(req.ProtoBuf);
            if (req.SubFlagg != PacketPlus.SubFlag.End)
            {
                PacketPlusResp part = NewResp(req, cmd, null, 0);
                part.SubFlagg = PacketPlus.SubFlag.Medium;
                Send(part);
                return;
            }
            byte[] payload = _subBuf[cmd].ToArray();
            _subBuf.Remove(cmd);
            if (cmd == CmdSendCailMsg.CmdCaliPlus)
            {
                OnCali(req, payload);
                return;
            }

            uint result = 0;
            BTSPLUS.ProtoInterface reply = null;
            try
            {
                lock (_server.Device)
                {
                    reply = OnPlusMessage(req, cmd, payload, ref result);
                }
            }
            catch (InvalidProtocolBufferException ex)
            {
                _server.Log("Plus command {0}: message refused ({1})", cmd, ex.Message);
                result = (uint)Packet.TError.Failed;
            }
            Send(NewResp(req, cmd, reply, result));
            if (_afterReply != null)
            {
                Action after = _afterReply;
                _afterReply = null;
                after();
            }
        }

        /// <summary>
        /// What the device does once a Plus command is answered (the lower machines' upgrade).
        /// </summary>
        private Action _afterReply;

        /// <summary>
        /// A calibration frame (TPacketCali): answered with the extended reply 0x8220 when the
        /// stand-in serves it (CaliService).
        /// </summary>
        private void OnCali(PacketPlus req, byte[] payload)
        {
            uint result;
            byte[] answer;
            try
            {
                byte[] frame = TPacketCali.ParseFrom(payload).Buf.ToByteArray();
                lock (_server.Device)
                {
                    answer = CaliService.Handle(Dev, frame, out result);
                }
            }
            catch (InvalidProtocolBufferException ex)
            {
                _server.Log("calibration message refused ({0})", ex.Message);
                return;
            }
            if (answer == null)
            {
                _server.Log("calibration frame not served");
                return;
            }
            PacketPlusResp resp = NewResp(req, CmdSendCailMsg.CmdCaliPlus,
                TRespCali.CreateBuilder().SetBuf(ByteString.CopyFrom(answer)).Build(), result);
            resp.Cmd = Packet.CMD_EX_RESP;
            Send(resp);
        }

        private PacketPlusResp NewResp(PacketPlus req, ushort cmd, BTSPLUS.ProtoInterface proto, uint result)
        {
            PacketPlusResp resp = new PacketPlusResp((ushort)(0x8000 | cmd), proto);
            resp.DevType = req.DevType;
            resp.DevID = req.DevID;
            resp.UnitID = req.UnitID;
            resp.SubIndex = req.SubIndex;
            resp.SubFlagg = PacketPlus.SubFlag.End;
            resp.ResultEx = result;
            return resp;
        }

        /// <summary>
        /// The server's version text; the client reads the date in brackets.
        /// </summary>
        private const string SvrVersionText = "BtsServer stand-in V2.048(2021.06.17)";

        private static byte[] Ascii(string text)
        {
            return System.Text.Encoding.ASCII.GetBytes(text);
        }

        private bool IsOurs(PacketSendEx req)
        {
            return req.DevType == Dev.DevType && req.DevID == Dev.DevID;
        }

        private SimDevice Dev
        {
            get { return _server.Device; }
        }

        private bool IsOurs(PacketPlus req)
        {
            return req.DevType == Dev.DevType && req.DevID == Dev.DevID;
        }

        /// <summary>
        /// Handles one whole Plus message and returns the reply message (null: none), setting
        /// result when it fails.
        /// </summary>
        private BTSPLUS.ProtoInterface OnPlusMessage(PacketPlus req, ushort cmd, byte[] payload, ref uint result)
        {
            switch ((NetSvrCmd)cmd)
            {
                case NetSvrCmd.TPlusCmdGetDevList:
                    {
                        TProtoDevItem.Builder item = TProtoDevItem.CreateBuilder();
                        item.DevType = Dev.DevType;
                        item.DevID = Dev.DevID;
                        item.Version = Dev.Version;
                        item.OnLineStatus = (uint)Common.Channel.type.online;
                        return TRespGetDeviceList.CreateBuilder().AddDevs(item.Build()).Build();
                    }
                case NetSvrCmd.TPlusCmdGetDeviceInfo:
                    {
                        if (!IsOurs(req))
                        {
                            result = (uint)Packet.TError.DevOffline;
                            return null;
                        }
                        TRespGetDeviceInfo.Builder info = TRespGetDeviceInfo.CreateBuilder();
                        info.Version = Dev.Version;
                        info.IP = ByteString.CopyFromUtf8(_server.Options.DevIP ?? _server.Options.IP);
                        info.DeviceInfo83 = Dev.BuildDevInfo83();
                        info.DeviceInfo = Dev.BuildDevInfo();
                        info.Remark = Dev.Remark;
                        return info.Build();
                    }
                case NetSvrCmd.TPlusCmdStartInfo:
                    {
                        TPacketStartInfo startInfo = TPacketStartInfo.ParseFrom(payload);
                        StartSession s = SessionOf(startInfo.Guid);
                        s.StartInfo = startInfo;
                        TRespStartInfo.Builder resp = TRespStartInfo.CreateBuilder();
                        foreach (TStartChlStep chs in startInfo.ChAndStepList)
                        {
                            foreach (TStartChl chl in chs.ChsList)
                            {
                                SimChannel c = Dev.FindChannel(chl.ChNo);
                                if (c == null || c.Status == TChStatus.esTesting)
                                {
                                    result = (uint)Packet.TError.Busy;
                                }
                            }
                            resp.AddChAndStep(chs.ToBuilder().SetIsExist(0).Build());
                        }
                        _server.Log("start {0}: channels received", Hex(startInfo.Guid));
                        return resp.Build();
                    }
                case NetSvrCmd.TPlusCmdSendStep:
                    {
                        TPacketStepData stepData = TPacketStepData.ParseFrom(payload);
                        SessionOf(stepData.Guid).StepData = stepData;
                        _server.Log("start {0}: {1} steps received", Hex(stepData.Guid), stepData.StepInfoCount);
                        return null;
                    }
                case NetSvrCmd.TPlusCmdSendStart:
                    {
                        TPacketStart start = TPacketStart.ParseFrom(payload);
                        StartSession s;
                        if (!Dev.Starts.TryGetValue(Hex(start.Guid), out s) || s.StartInfo == null || s.StepData == null)
                        {
                            result = (uint)Packet.TError.Failed;
                            return null;
                        }
                        s.TestID = Dev.NewTestID();
                        return TRespStart.CreateBuilder().SetTestId(s.TestID).Build();
                    }
                case NetSvrCmd.TPlusCmdStartConfirm:
                    {
                        TPacketStartConfirm confirm = TPacketStartConfirm.ParseFrom(payload);
                        StartSession s;
                        if (!Dev.Starts.TryGetValue(Hex(confirm.Guid), out s) || s.TestID == 0 || s.TestID != confirm.TestId)
                        {
                            result = (uint)Packet.TError.Failed;
                            return null;
                        }
                        Dev.Starts.Remove(Hex(confirm.Guid));
                        RunStart(s);
                        return TRespStartConfirm.CreateBuilder().SetTestId(s.TestID).Build();
                    }
                case NetSvrCmd.TPlusCmdStop:
                    foreach (uint ch in TPacketStop.ParseFrom(payload).ChNoList)
                    {
                        SimChannel c = Dev.FindChannel(ch);
                        if (c != null) c.Stop();
                    }
                    return null;
                case NetSvrCmd.TPlusCmdContinue:
                    if (OnResetResume(payload, ref result)) return null;
                    if (OnSpecialResume(payload, ref result)) return null;
                    foreach (uint ch in TPacketResume.ParseFrom(payload).ChNoList)
                    {
                        SimChannel c = Dev.FindChannel(ch);
                        if (c == null || !c.Resume()) result = (uint)Packet.TError.Failed;
                    }
                    return null;
                case NetSvrCmd.TPlusCmdJump:
                    {
                        TPacketJump jump = TPacketJump.ParseFrom(payload);
                        uint stepNo = jump.StepNoCount > 0 ? jump.StepNoList[0] : 0;
                        foreach (uint ch in jump.ChNoList)
                        {
                            SimChannel c = Dev.FindChannel(ch);
                            if (c == null || !c.Jump(stepNo)) result = (uint)Packet.TError.Failed;
                        }
                        return null;
                    }
                case NetSvrCmd.TPlusCmdPutFile:
                    {
                        TPacketPutFile put = TPacketPutFile.ParseFrom(payload);
                        if (put.FileType != XwjUpgrade.FileTypeXwj || !put.HasXwjUpgrade)
                        {
                            return null;
                        }
                        if (!Dev.XwjUpgrade.PutBlock(put))
                        {
                            result = (uint)Packet.TError.Failed;
                            return null;
                        }
                        if (put.BlockIndex >= put.BlockCount)
                        {
                            _server.Log("lower machines {0} upgraded ({1} bytes)", string.Join(",", Dev.XwjUpgrade.Upgraded), Dev.XwjUpgrade.Image.Length);
                            List<TPacketXwjUpdateState> states = Dev.XwjUpgrade.Progress();
                            _afterReply = () =>
                            {
                                foreach (TPacketXwjUpdateState state in states)
                                {
                                    PacketPlus packet = new PacketPlus((ushort)NetSvrCmd.TPlusCmdUpdateXwjProgress, state);
                                    packet.DevType = Dev.DevType;
                                    packet.DevID = Dev.DevID;
                                    Send(packet);
                                }
                            };
                        }
                        return null;
                    }
                case NetSvrCmd.TPlusCmdSetChlNameMap: return OnSetAuxMap(req, payload, ref result);
                case NetSvrCmd.TPlusCmdRestartZwj: return OnRestartZwj(req, ref result);
                case NetSvrCmd.TPlusCmdClear:
                    foreach (uint ch in TPacketClear.ParseFrom(payload).ChNoList)
                    {
                        SimChannel c = Dev.FindChannel(ch);
                        if (c != null) c.Clear();
                    }
                    return null;
                case NetSvrCmd.TPlusCmdHeartBeat: return OnClientHeart();
                case NetSvrCmd.TPlusCmdSendStartRemarkInfo: KeepStartRemark(payload); return OnPlusMenuMessage(req, cmd, payload, ref result);
                default:
                    // Remarks, files, global protection, heartbeat, selection and the other settings
                    // are taken as they come (the channel menu's commands: SvrSession.RightMenu.cs).
                    return OnPlusMenuMessage(req, cmd, payload, ref result);
            }
        }

        private StartSession SessionOf(ByteString guid)
        {
            string key = Hex(guid);
            StartSession s;
            if (!Dev.Starts.TryGetValue(key, out s))
            {
                s = new StartSession();
                Dev.Starts[key] = s;
            }
            return s;
        }

        /// <summary>
        /// Starts the confirmed test on its channels with the steps the client sent.
        /// </summary>
        private void RunStart(StartSession s)
        {
            double nominal = s.StepData.HasNominalCap ? s.StepData.NominalCap.Value : 0;
            foreach (TStartChlStep chs in s.StartInfo.ChAndStepList)
            {
                foreach (TStartChl chl in chs.ChsList)
                {
                    SimChannel c = Dev.FindChannel(chl.ChNo);
                    if (c == null) continue;
                    List<SimStep> steps = new List<SimStep>();
                    foreach (TStepInfo info in s.StepData.StepInfoList)
                    {
                        SimStep step = SimStep.FromProto(info);
                        if (s.StepData.HasGlobalProtect) step.ReadGlobalProtect(s.StepData.GlobalProtect);
                        steps.Add(step);
                    }
                    Dev.StartTest(c, steps, s.StepData.StartStepID, nominal, s.TestID);
                    RecordStart(c, s, chl);
                    _server.Log("channel {0} started, test {1}, {2} steps", c.ChlID, s.TestID, steps.Count);
                }
            }
        }

        public void SendRtData(TPacketRtData rt)
        {
            if (IsOldProtocol) { SendRtData76(); return; }
            PacketPlus packet = new PacketPlus((ushort)NetSvrCmd.TPlusNotifyRT, rt);
            packet.DevType = Dev.DevType;
            packet.DevID = Dev.DevID;
            Send(packet);
        }

        private static string Hex(ByteString guid)
        {
            return BitConverter.ToString(guid.ToByteArray());
        }
    }
}
