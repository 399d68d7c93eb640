// Stands in for the BtsServer service: the Plus commands of the client's channel menu besides
// start, stop, continue and jump: the reserved pause (set, cancel, read back), the move of a
// test from one channel to another, the history continue (a test taken up again from its data
// file's last record), the temperature box map and the parallel channels. Other commands are taken
// as they come. The light of a channel (lit, put out) and the reset of its sound-and-light alarm.
using System.Collections.Generic;
using BTSCS;
using BTSPLUS;
using Network;

namespace BtsServer
{
    public partial class SvrSession
    {
        private BTSPLUS.ProtoInterface OnPlusMenuMessage(PacketPlus req, ushort cmd, byte[] payload, ref uint result)
        {
            switch ((NetSvrCmd)cmd)
            {
                case NetSvrCmd.TPlusCmdReservePause:
                    {
                        // Operation 1 sets the reserve on the channels, 2 cancels it.
                        TPacketReserveSet set = TPacketReserveSet.ParseFrom(payload);
                        foreach (uint ch in set.ChNoList)
                        {
                            SimChannel c = Dev.FindChannel(ch);
                            if (c == null)
                            {
                                result = (uint)Packet.TError.Failed;
                                continue;
                            }
                            if (set.Operation == 1)
                            {
                                uint stepNo = set.HasStepReserve ? set.StepReserve.StepNo : 0;
                                uint cycleNo = set.HasStepReserve ? set.StepReserve.CycleNo : 0;
                                c.SetReserve(stepNo, cycleNo, set.TimeOut, set.IsPresetTimeReserve == 1);
                            }
                            else
                            {
                                c.ClearReserve();
                            }
                        }
                        _server.Log("reserve pause {0} on {1} channels", set.Operation == 1 ? "set" : "cancelled", set.ChNoCount);
                        return TRespReserveSet.CreateBuilder().SetOperation(set.Operation).Build();
                    }
                case NetSvrCmd.TPlusCmdGetReservePause:
                    {
                        TPacketReserveGet get = TPacketReserveGet.ParseFrom(payload);
                        SimChannel c = Dev.FindChannel(get.ChNo);
                        if (c == null)
                        {
                            result = (uint)Packet.TError.Failed;
                            return null;
                        }
                        TRespReserveGet.Builder resp = TRespReserveGet.CreateBuilder().SetChNo(get.ChNo);
                        if (c.HasReserve)
                        {
                            TProtoStepReserve step = TProtoStepReserve.CreateBuilder()
                                .SetStepNo(c.ReserveStep).SetCycleNo(c.ReserveCycle).Build();
                            resp.AddOneReserve(TProtoReserveOne.CreateBuilder().SetStepReserve(step).Build());
                        }
                        return resp.Build();
                    }
                case NetSvrCmd.TPlusCmdMove:
                    {
                        // The test of the source channel (stopped first by the client) goes on to
                        // the destination, which waits there for the client's continue.
                        TPacketMove move = TPacketMove.ParseFrom(payload);
                        SimChannel from = Dev.FindChannel(move.SrcCh);
                        SimChannel to = Dev.FindChannel(move.DstCh);
                        if (from == null || to == null || !to.TakeOver(from))
                        {
                            result = (uint)Packet.TError.Failed;
                            return null;
                        }
                        _server.Log("test {0} moved from channel {1} to {2}", to.TestID, from.ChlID, to.ChlID);
                        return TRespMove.DefaultInstance;
                    }
                case NetSvrCmd.TPlusCmdHisContinue:
                    {
                        // The history continue's first stage: the channel, the test and the data
                        // file's last record (where the test stood); the steps follow under the
                        // same GUID, then a continue of type 5.
                        TPacketESFileInfo es = TPacketESFileInfo.ParseFrom(payload);
                        SimChannel c = Dev.FindChannel(es.ChNo);
                        if (c == null || c.Status == TChStatus.esTesting)
                        {
                            result = (uint)Packet.TError.Busy;
                            return null;
                        }
                        StartSession s = SessionOf(es.StartGuid);
                        s.HisContinue = es;
                        _server.Log("history continue {0}: channel {1}, test {2}", Hex(es.StartGuid), es.ChNo, es.TestID);
                        return TRespESFileInfo.DefaultInstance;
                    }
                case NetSvrCmd.TPlusCmdSendTempMap:
                    {
                        // The reply names the box, floor and channels: the client maps its
                        // channels from it.
                        TPacketThermostat temp = TPacketThermostat.ParseFrom(payload);
                        if (!Dev.SetTempBox(temp.Operation, temp.Thermostat))
                        {
                            result = (uint)Packet.TError.Failed;
                        }
                        _server.Log("temperature box {0} floor {1}: operation {2}", temp.Thermostat.ThermostatID, temp.Thermostat.FloorID, temp.Operation);
                        return TRespThermostat.CreateBuilder().SetOperation(temp.Operation).SetThermostat(temp.Thermostat).Build();
                    }
                case NetSvrCmd.TPlusCmdSetParalDbInfo:
                    {
                        // The reply names the main channel and its members: the client links its
                        // channels from it.
                        TPacketParallel paral = TPacketParallel.ParseFrom(payload);
                        List<uint> group = Dev.SetParallel(paral.Operation, paral.Parallel.MainCh, paral.Parallel.ParallelChList);
                        if (group == null)
                        {
                            result = (uint)Packet.TError.Failed;
                            group = new List<uint>(paral.Parallel.ParallelChList);
                        }
                        _server.Log("parallel on main channel {0}: operation {1}, {2} members", paral.Parallel.MainCh, paral.Operation, group.Count);
                        TParallelMap map = TParallelMap.CreateBuilder().SetMainCh(paral.Parallel.MainCh).AddRangeParallelCh(group).Build();
                        return TRespParallel.CreateBuilder().SetOperation(paral.Operation).SetParallel(map).Build();
                    }
                case NetSvrCmd.TPlusCmdSendGlobalPrt:
                    // The global protection the client sets is kept as the device's own.
                    Dev.GlobalPrt = TPacketGlobalPrt.ParseFrom(payload);
                    _server.Log("global protection set");
                    return null;
                case NetSvrCmd.TPlusCmdCtrlLight:
                    {
                        // State 1 lights a channel's lamp (the channel shows as lit), 0 puts it out.
                        TPacketLighten light = TPacketLighten.ParseFrom(payload);
                        foreach (TProtoLightenOne one in light.LightList)
                        {
                            SimChannel c = Dev.FindChannel(one.ChNo);
                            if (c == null || !c.SetLight(one.State == 1))
                            {
                                result = (uint)Packet.TError.Failed;
                            }
                        }
                        _server.Log("light on {0} channels", light.LightCount);
                        return TRespLighten.DefaultInstance;
                    }
                case NetSvrCmd.TPlusCmdVoiceWarmReset:
                    {
                        // The sound-and-light alarm of each channel named is set to the state sent
                        // (0: reset).
                        TPacketVoiceWarmReset reset = TPacketVoiceWarmReset.ParseFrom(payload);
                        foreach (TProtoVWResetOne one in reset.VWSetList)
                        {
                            SimChannel c = Dev.FindChannel(one.ChNo);
                            if (c == null)
                            {
                                result = (uint)Packet.TError.Failed;
                                continue;
                            }
                            c.VoiceLightState = one.State;
                        }
                        _server.Log("alarm reset on {0} channels", reset.VWSetCount);
                        return TRespVoiceWarmReset.DefaultInstance;
                    }
                default:
                    return OnPlusMenu2Message(req, cmd, payload, ref result);
            }
        }

        /// <summary>
        /// The continues that end a move or a history continue. Type 3 ends a move whose test is
        /// not to run on (type 1 runs it on, as a plain continue): the moved test stays stopped.
        /// Type 5 ends a history continue: the channel takes up the test with the steps sent, at
        /// the step, cycle and times of the last record. False: a plain continue.
        /// </summary>
        private bool OnSpecialResume(byte[] payload, ref uint result)
        {
            TPacketResume resume = TPacketResume.ParseFrom(payload);
            if (resume.Type == 3)
            {
                return true;
            }
            StartSession s;
            if (resume.Type != 5 || !resume.HasGuid || !Dev.Starts.TryGetValue(Hex(resume.Guid), out s) || s.HisContinue == null)
            {
                return false;
            }
            Dev.Starts.Remove(Hex(resume.Guid));
            TPacketESFileInfo es = s.HisContinue;
            SimChannel c = Dev.FindChannel(es.ChNo);
            if (c == null || s.StepData == null || s.StepData.StepInfoCount == 0)
            {
                result = (uint)Packet.TError.Failed;
                return true;
            }
            System.Collections.Generic.List<SimStep> steps = new System.Collections.Generic.List<SimStep>();
            foreach (TStepInfo info in s.StepData.StepInfoList)
            {
                steps.Add(SimStep.FromProto(info));
            }
            double nominal = s.StepData.HasNominalCap ? s.StepData.NominalCap.Value : 0;
            c.Start(steps, s.StepData.StartStepID, nominal, es.TestID);
            if (es.HasDF)
            {
                c.TakeUp(es.DF);
            }
            _server.Log("channel {0} continues test {1} from step {2}", c.ChlID, c.TestID, c.CurrentStep != null ? c.CurrentStep.StepID : 0);
            return true;
        }

        /// <summary>
        /// The older (extended) requests of the channel menu: the BMS/CAN/RS485/SMBus frames a unit's
        /// channels are to send (CmdSendDBC), and the stop of them (send types 8-11). They are
        /// taken for the unit and answered. False: not one of them.
        /// </summary>
        private bool OnExtendedMenu(ushort cmdEx, byte[] data)
        {
            if (cmdEx != CmdSendDBC.CmdSend)
            {
                return false;
            }
            BTSCS.PacketProto req = new BTSCS.PacketProto(cmdEx, null);
            if (req.Decode(data) < 0)
            {
                _server.Log("BMS frame packet refused");
                return true;
            }
            ProtocSendDBC frames = ProtocSendDBC.ParseFrom(req.ProtoBuf);
            ProtocSendDBCResp.Builder resp = ProtocSendDBCResp.CreateBuilder();
            resp.DevType = frames.DevType;
            resp.DevID = frames.DevID;
            resp.UnitID = frames.UnitID;
            bool ours = frames.DevType == Dev.DevType && frames.DevID == Dev.DevID;
            resp.Result = ours ? 0 : (int)Packet.TError.DevOffline;
            if (ours) Dev.TakeBms(frames);
            _server.Log("unit {0}: BMS send type {1}, {2} CAN, {3} RS485, {4} SMBus frames", frames.UnitID, frames.SnedType,
                frames.DBCDataCount, frames.Rs485BinDataCount, frames.SmbusBinCount);
            Send(new BTSCS.PacketProtoResp((ushort)(0x8000 | cmdEx), resp.Build()));
            return true;
        }
    }
}
