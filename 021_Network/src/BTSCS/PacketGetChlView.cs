/*
 * Request 0x59 with an empty body; only the head and tail are written and read. Decode returns the
 * end offset, or DecodeTail's negative result.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for a device's channel view (reply 0x8059).
    /// </summary>
    public class PacketGetChlView : PacketSendEx
    {
        public const ushort CMD = 0x59;

        public PacketGetChlView()
        {
            _cmdEx = CMD;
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
