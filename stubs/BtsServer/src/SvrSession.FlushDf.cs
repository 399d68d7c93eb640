// Stands in for the BtsServer service: the client's request that a device's buffered records be stored
// (0xE2, sent before the channel menu's view data and save as download a test): the data file of each of
// the device's channels that has a test is written with every record so far, answered 0x80E2.
using BTSCS;
using Network;

namespace BtsServer
{
    public partial class SvrSession
    {
        /// <summary>
        /// The store request (false: not this request).
        /// </summary>
        private bool OnFlushDf(ushort cmdEx, byte[] data)
        {
            if (cmdEx != 0xE2)
            {
                return false;
            }
            PacketProto req = new PacketProto(cmdEx, null);
            req.ParseProto += ProtocFlushDf.ParseFrom;
            if (req.Decode(data) < 0) return true;
            ProtocFlushDf flush = (ProtocFlushDf)req.Proto;
            bool ours = flush.DevType == Dev.DevType && flush.DevID == Dev.DevID;
            if (ours)
            {
                int files = 0;
                foreach (SimChannel c in Dev.Channels)
                {
                    if (c.Data != null)
                    {
                        c.Data.Save();
                        files++;
                    }
                }
                _server.Log("data of device {0}-{1} stored ({2} files)", flush.DevType, flush.DevID, files);
            }
            Send(new PacketProtoResp((ushort)(0x8000 | cmdEx), ProtocFlushDfResp.CreateBuilder()
                .SetDevType(flush.DevType).SetDevID(flush.DevID).SetUnitID(flush.UnitID)
                .SetResult(ours ? 0 : (int)Packet.TError.DevOffline).Build()));
            return true;
        }
    }
}
