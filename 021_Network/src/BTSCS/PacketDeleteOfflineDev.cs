/*
 * Request 0xF with an empty body; the packet consists only of what EncodeHead and EncodeTail
 * produce. Decode returns the end offset, or DecodeTail's negative result.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Deletes an offline device from the server (reply 0x800F).
    /// </summary>
    public class PacketDeleteOfflineDev : PacketSendEx
    {
        public const ushort CMD = 0xF;

        public PacketDeleteOfflineDev()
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
