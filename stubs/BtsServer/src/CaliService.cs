// Stands in for the BtsServer service's calibration relay (what CmdSendCailMsg sends a Plus device in
// TPacketCali, command 0x220): the middle machine's own calibration frames are answered here, with the
// project's frame classes (Common.Cail): which lower machines have work (a channel testing), taking and
// giving back channels for calibration, and which channels are taken. The answer goes back as the
// extended reply 0x8220 in TRespCali, a version 1 frame with the result in the outer packet. Frames for
// the calibration boards themselves (relayed XWJ messages) go to XwjService.
using System.Collections.Generic;
using BTSPLUS;
using Common.Cail;

namespace BtsServer
{
    public static class CaliService
    {
        /// <summary>
        /// The answer frame to a request frame (null: not served), with its result.
        /// </summary>
        public static byte[] Handle(SimDevice dev, byte[] request, out uint result)
        {
            result = 0;
            if (request == null || request.Length < CaliZWJPacket.HeaderSize + CaliZWJPacket.CrcSize
                || !CaliZWJPacket.CheckHeader_V0(request) || !CaliZWJPacket.CheckCRC32(request))
            {
                return null;
            }
            CailEnum.CaliPacketZWJType type = (CailEnum.CaliPacketZWJType)request[2];
            CaliBasePacketResp resp;
            switch (type)
            {
                case CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_CHECK_WORK:
                    {
                        CaliPacketZWJCheckWorkResp work = new CaliPacketZWJCheckWorkResp();
                        // One entry per lower machine (from 0): 1 while a channel of it runs a test.
                        for (int xwj = 0; xwj < dev.Units; xwj++)
                        {
                            work.DevWorkStatusList[xwj] = 0;
                        }
                        foreach (SimChannel c in dev.Channels)
                        {
                            if (c.Status == TChStatus.esTesting)
                            {
                                work.DevWorkStatusList[(int)c.XwjNo - 1] = 1;
                            }
                        }
                        resp = work;
                        break;
                    }
                case CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_OCCUPY:
                    {
                        CaliPacketZWJOccupy req = new CaliPacketZWJOccupy();
                        if (req.Decode(request) < 0)
                        {
                            return null;
                        }
                        // Each flag byte covers 8 real channels (key * 8 + bit): set bits are taken
                        // (Occupy 1) or given back (Occupy 0).
                        foreach (KeyValuePair<int, byte> kv in req.SubDevChlID)
                        {
                            byte held;
                            dev.CaliOccupied.TryGetValue(kv.Key, out held);
                            dev.CaliOccupied[kv.Key] = req.Occupy != 0 ? (byte)(held | kv.Value) : (byte)(held & ~kv.Value);
                        }
                        resp = new CaliPacketZWJOccupyResp();
                        resp.SessionID = req.SessionID;
                        break;
                    }
                case CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_CHECK_OCCUPY:
                    {
                        CaliPacketZWJCheckOccupyResp occupied = new CaliPacketZWJCheckOccupyResp();
                        for (int key = 0; key < dev.Channels.Count / 8; key++)
                        {
                            byte held;
                            dev.CaliOccupied.TryGetValue(key, out held);
                            occupied.SubDevChlID[key] = held;
                        }
                        resp = occupied;
                        break;
                    }
                case CailEnum.CaliPacketZWJType.CALI_PACKET_TRANSMIT:
                    resp = XwjService.Handle(dev, request);
                    if (resp == null)
                    {
                        return null;
                    }
                    break;
                default:
                    return null;
            }
            CaliZWJPacket head = new CaliZWJPacket(type);
            head.Decode(request);
            resp.SessionID = head.SessionID;
            resp.ProtocolVersion = 1;
            resp.Result = result;
            List<byte> frame = new List<byte>();
            resp.Encode(frame);
            return frame.ToArray();
        }
    }
}
