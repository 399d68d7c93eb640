// Stands in for the BtsServer service towards a client of an older (612-protocol) device, such as
// the auto line's Btscn cabinet: the device's channel map (0x62), the start a CmdStart76 sends
// stage by stage (map 0x76, barcodes 0xD6, aux 0x05, steps 0x84, start 0x6F), each answered with
// the project's own BTSCS reply packets, and the channels' real-time data as 76 packets (0x8083)
// by unit. The 612 map numbers a channel of the engine's cabinet (BTS8H200A) by its lower machine
// (unit, from 1) and its place on it (channel, from 1); the other older devices' channels stand on
// unit 0 by their channel number, as the data files number them.
using System.Collections.Generic;
using BTSCS;
using Common;
using Network;
using Proto;

namespace BtsServer
{
    public partial class SvrSession
    {
        /// <summary>
        /// The step records a start sends (PacketSendStep76 packets, by the start's GUID), until
        /// the packet flagged last (EndFlag 2) arrives.
        /// </summary>
        private readonly Dictionary<string, List<byte>> _steps612 = new Dictionary<string, List<byte>>();
        private readonly Dictionary<string, List<SimStep>> _startSteps612 = new Dictionary<string, List<SimStep>>();

        /// <summary>
        /// Whether the device speaks the older protocol (below the 8.3 types).
        /// </summary>
        private bool IsOldProtocol
        {
            get { return Dev.DevType < (int)DevType.type.DevType83; }
        }

        private static int UnitOf(SimChannel c)
        {
            return (int)(c.RealChlID / SimDevice.ChannelsPerUnit) + 1;
        }

        private static int ChlOf(SimChannel c)
        {
            return (int)(c.RealChlID % SimDevice.ChannelsPerUnit) + 1;
        }

        private bool OnBtscn(ushort cmdEx, byte[] data)
        {
            switch (cmdEx)
            {
                case PacketGetMap612.CMD:
                    {
                        PacketGetMap612 req = new PacketGetMap612();
                        if (req.Decode(data) < 0) return false;
                        PacketGetMap612Resp resp = new PacketGetMap612Resp();
                        Reply(req, resp);
                        if (IsOurs(req))
                        {
                            foreach (SimChannel c in Dev.Channels)
                            {
                                PacketGetMap612Resp.ChlMap m = new PacketGetMap612Resp.ChlMap();
                                if (Dev.DevType == (byte)DevType.type.BTS8H200A)
                                {
                                    m.SubDevID = (byte)UnitOf(c);
                                    m.MainChlMap = ChlOf(c);
                                    m.ChlType = (uint)ChlType.type.CHL_CHG;
                                }
                                else
                                {
                                    // The other older devices: every channel a main channel on unit 0, as the data files number them.
                                    m.MainChlMap = (int)c.ChlID;
                                }
                                m.RealChlID = c.RealChlID;
                                resp.ListChlMap.Add(m);
                            }
                        }
                        else
                        {
                            resp.Result = (uint)Packet.TError.DevOffline;
                        }
                        Send(resp);
                        return true;
                    }
                case PacketSendChlMap70.CMD:
                    {
                        PacketSendChlMap70 req = new PacketSendChlMap70();
                        if (req.Decode(data) < 0) return false;
                        Send(Reply(req, new PacketSendChlMap70Resp()));
                        return true;
                    }
                case PacketSendBarcode760.CMD:
                    {
                        PacketSendBarcode760 req = new PacketSendBarcode760();
                        if (req.Decode(data) < 0) return false;
                        KeepBarcode612(req);
                        Send(Reply(req, new PacketSendBarcode760Resp()));
                        return true;
                    }
                case PacketSendBgsAux.CMD:
                    {
                        PacketSendBgsAux req = new PacketSendBgsAux();
                        if (req.Decode(data) < 0) return false;
                        Send(Reply(req, new PacketSendBgsAuxResp()));
                        return true;
                    }
                case PacketSendStep76.CMD:
                    {
                        PacketSendStep76 req = new PacketSendStep76();
                        if (req.Decode(data) < 0) return false;
                        PacketSendStep76Resp resp = Reply(req, new PacketSendStep76Resp());
                        resp.Index = req.Index;
                        OnStep76(req, resp);
                        Send(resp);
                        return true;
                    }
                case PacketSendStart70.CMD:
                    {
                        PacketSendStart70 req = new PacketSendStart70();
                        if (req.Decode(data) < 0) return false;
                        PacketSendStart70Resp resp = Reply(req, new PacketSendStart70Resp());
                        OnStart70(req, resp);
                        Send(resp);
                        return true;
                    }
            }
            return false;
        }

        private T Reply<T>(PacketSendEx req, T resp) where T : PacketRespEx
        {
            resp.DevType = req.DevType;
            resp.DevID = req.DevID;
            resp.UnitID = req.UnitID;
            resp.Guid = req.Guid;
            if (!IsOurs(req))
            {
                resp.Result = (uint)Packet.TError.DevOffline;
            }
            return resp;
        }

        /// <summary>
        /// Keeps a start's step records; with the last packet they are read back as the project's
        /// step items (StepItem.DecodeBts) and made the start's steps.
        /// </summary>
        private void OnStep76(PacketSendStep76 req, PacketSendStep76Resp resp)
        {
            if (resp.Result != 0)
            {
                return;
            }
            string key = System.BitConverter.ToString(req.Guid);
            if (req.Index <= 1 || !_steps612.ContainsKey(key))
            {
                _steps612[key] = new List<byte>();
            }
            _steps612[key].AddRange(req.ListStepData);
            if (req.EndFlag != 2)
            {
                return;
            }
            List<byte> records = _steps612[key];
            _steps612.Remove(key);
            List<SimStep> steps = new List<SimStep>();
            _stepRows612[key] = new List<KeyValuePair<int, int>>();
            int index = 0;
            try
            {
                while (index < records.Count)
                {
                    StepItem item = new StepItem();
                    System.Guid cndFile;
                    item.DecodeBts(records, 1, false, ref index, out cndFile);
                    KeepStepRow612(key, item);
                    // The step's number and type as the Plus start (CmdStart85) sets them beside its values.
                    BTSPLUS.TStepInfo.Builder info = ProtoStep.StepItemToProto(item, 0);
                    info.StepID = (uint)item.StepID;
                    info.StepType = (BTSPLUS.TStepType)item.StepTypee;
                    steps.Add(SimStep.FromProto(info.Build()));
                }
            }
            catch (System.Exception ex)
            {
                _server.Log("step records refused ({0})", ex.Message);
                resp.Result = (uint)Packet.TError.Failed;
                return;
            }
            _startSteps612[key] = steps;
        }

        /// <summary>
        /// The start: the unit's channels in the start mask run the start's steps from the start
        /// step, each under a new test ID.
        /// </summary>
        private void OnStart70(PacketSendStart70 req, PacketSendStart70Resp resp)
        {
            if (resp.Result != 0)
            {
                return;
            }
            string key = System.BitConverter.ToString(req.Guid);
            List<SimStep> steps;
            if (!_startSteps612.TryGetValue(key, out steps) || steps.Count == 0)
            {
                resp.Result = (uint)Packet.TError.Failed;
                return;
            }
            _startSteps612.Remove(key);
            foreach (SimChannel c in Dev.Channels)
            {
                if (UnitOf(c) == req.UnitID && (req.ChannelID & (1UL << (ChlOf(c) - 1))) != 0)
                {
                    Dev.StartTest(c, steps, req.StepID, 0, Dev.NewTestID());
                    RecordStart612(c, req.Guid);
                }
            }
            resp.ChannelID = (byte)req.ChannelID;
        }

        /// <summary>
        /// The channels' real-time data as the older protocol pushes it: one 76 packet a unit.
        /// </summary>
        private void SendRtData76()
        {
            List<PacketRtData76> packets = new List<PacketRtData76>();
            lock (_server.Device)
            {
                foreach (SimChannel c in Dev.Channels)
                {
                    int unit = UnitOf(c);
                    PacketRtData76 p = packets.Find(x => x.UnitID == unit);
                    if (p == null)
                    {
                        p = new PacketRtData76();
                        p.DevType = Dev.DevType;
                        p.DevID = Dev.DevID;
                        p.UnitID = (byte)unit;
                        packets.Add(p);
                    }
                    PacketRtData76.RtData rt = new PacketRtData76.RtData();
                    rt.ChlID = (byte)ChlOf(c);
                    rt.Cycle = c.CycleNo;
                    rt.StepID = (ushort)(c.CurrentStep != null ? c.CurrentStep.StepID : 0);
                    rt.WorkType = (uint)c.Status;
                    rt.TestTime = (uint)c.TotalTime;
                    rt.Volt = (float)c.Voltage;
                    rt.Curr = (float)c.Current;
                    rt.CCap = (float)c.ChgCap;
                    rt.DCap = (float)c.DchgCap;
                    rt.CEng = (float)c.ChgEnergy;
                    rt.DEng = (float)c.DchgEnergy;
                    p.ListRtData.Add(rt);
                }
            }
            foreach (PacketRtData76 p in packets)
            {
                Send(p);
            }
        }
    }
}
