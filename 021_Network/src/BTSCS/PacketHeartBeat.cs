/*
 * Empty heartbeat request: only the head and tail cross the wire. Its command constant is what
 * PacketHeartBeatResp ORs with 0x8000, so renumbering it moves the reply's command too.
 */
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Heartbeat (extended command 0x12), sent every 10 s after login; reply 0x8012.
    /// </summary>
    public class PacketHeartBeat : PacketSendEx
    {
        public const ushort CMD_HEART_BEAT = 0x12;

        public PacketHeartBeat()
        {
            _cmdEx = CMD_HEART_BEAT;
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
