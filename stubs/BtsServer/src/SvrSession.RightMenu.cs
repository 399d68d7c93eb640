// Stands in for the BtsServer service: the Plus commands of the client's channel menu besides
// start, stop, continue and jump: the reserved pause (set, cancel, read back) and the move of a
// test from one channel to another. Other commands are taken as they come.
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
                default:
                    return null;
            }
        }
    }
}
