// Stands in for the BtsServer service: the line PLC commands it relays for the client (bed
// open/close 0x7E, bed control 0xC8, formation results 0xCB), answered once the PLC stand-in
// (SimPlc) has taken them, and the PLC status it pushes (0x80CA).
using BTSCS;
using Network;

namespace BtsServer
{
    public partial class SvrSession
    {
        private bool OnPlcCommand(ushort cmdEx, byte[] data)
        {
            switch (cmdEx)
            {
                case PacketBonCtrl74.CMD:
                    {
                        PacketBonCtrl74 req = new PacketBonCtrl74();
                        if (req.Decode(data) < 0) return true;
                        PacketBonCtrl74Resp resp = new PacketBonCtrl74Resp();
                        resp.DevType = req.DevType;
                        resp.DevID = req.DevID;
                        resp.UnitID = req.UnitID;
                        if (IsOurPlc(req.DevType, req.DevID))
                        {
                            // Layer in the high nibble, open in bit 0.
                            Dev.Plc.BedOpenClose(req.LayerNumCtrl >> 4, (req.LayerNumCtrl & 0x01) == 1);
                            _server.Log("PLC: layer {0} bed {1}", req.LayerNumCtrl >> 4, (req.LayerNumCtrl & 0x01) == 1 ? "opened" : "closed");
                        }
                        else
                        {
                            resp.Result = (uint)Packet.TError.DevOffline;
                        }
                        Send(resp);
                        break;
                    }
                case (ushort)NetSvrCmd.SendBedCtrl:
                    {
                        PacketProto req = new PacketProto(cmdEx, null);
                        req.ParseProto += ProtocBonCtrl81.ParseFrom;
                        if (req.Decode(data) < 0) return true;
                        ProtocBonCtrl81 ctrl = (ProtocBonCtrl81)req.Proto;
                        int result = 0;
                        if (IsOurPlc((byte)ctrl.DevType, (ushort)ctrl.DevID))
                        {
                            Dev.Plc.BedCtrl(ctrl.HighVacuumCtrl, ctrl.LowVacuumCtrl, ctrl.MocorPositivePressureCtrl);
                            _server.Log("PLC: bed control high 0x{0:X2} low 0x{1:X2} positive 0x{2:X2}", ctrl.HighVacuumCtrl, ctrl.LowVacuumCtrl, ctrl.MocorPositivePressureCtrl);
                        }
                        else
                        {
                            result = (int)Packet.TError.DevOffline;
                        }
                        Send(new PacketProtoResp((ushort)(0x8000 | cmdEx), ProtocBonCtrl81Resp.CreateBuilder()
                            .SetDevType(ctrl.DevType).SetDevID(ctrl.DevID).SetUnitID(ctrl.UnitID).SetResult(result).Build()));
                        break;
                    }
                case CmdSendFormResult.CMD:
                    {
                        PacketProto req = new PacketProto(cmdEx, null);
                        req.ParseProto += ProtocPLCFormationResult.ParseFrom;
                        if (req.Decode(data) < 0) return true;
                        ProtocPLCFormationResult res = (ProtocPLCFormationResult)req.Proto;
                        int result = 0;
                        if (IsOurPlc((byte)res.DevType, (ushort)res.DevID))
                        {
                            Dev.Plc.FormationResult(res.ZWJInteralJigID, res.PLCDeviceType, res.AllNg == 1, res.FormationResultList);
                            _server.Log("PLC: fixture {0} results of type {1} ({2} words)", res.ZWJInteralJigID, res.PLCDeviceType, res.FormationResultCount);
                        }
                        else
                        {
                            result = (int)Packet.TError.DevOffline;
                        }
                        Send(new PacketProtoResp((ushort)(0x8000 | cmdEx), ProtocPLCFormationResultResp.CreateBuilder()
                            .SetDevType(res.DevType).SetDevID(res.DevID).SetUnitID(res.UnitID).SetResult(result).Build()));
                        break;
                    }
                default:
                    return false;
            }
            _server.PushPlcStatus();
            return true;
        }

        private bool IsOurPlc(byte devType, ushort devID)
        {
            return devType == Dev.DevType && devID == Dev.DevID;
        }

        /// <summary>
        /// The PLC status as the server pushes it (0x80CA): the MiniCell view of the device's PLC.
        /// </summary>
        public void SendPlcStatus(ProtocPLCStatus status)
        {
            Send(new PacketProtoResp(0x80CA, status));
        }

        /// <summary>
        /// The bed status of an N2 PLC as the server pushes it (0x80C5).
        /// </summary>
        public void SendBonStatus(ProtocBonStatus81 status)
        {
            Send(new PacketProtoResp(0x80C5, status));
        }
    }
}
