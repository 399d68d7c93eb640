/*
 * Empty heartbeat reply whose only content is the head and tail; Decode returns the position after
 * the tail, or the negative value DecodeTail gave.
 */
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Heartbeat reply (extended command 0x8012).
    /// </summary>
    public class PacketHeartBeatResp : PacketRespEx
    {
        /// <summary>
        /// Derived from the request constant: 0x8000 | 0x12 = 0x8012.
        /// </summary>
        public const ushort CMD_HEART_BEAT_RESP = 0x8000 | PacketHeartBeat.CMD_HEART_BEAT;

        public PacketHeartBeatResp()
        {
            _cmdEx = CMD_HEART_BEAT_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
