/*
 * Reply to the start (80) request holding only the guid between head and tail. Decode gives the
 * total bytes read or DecodeTail's negative code.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to a start (80).
    /// </summary>
    public class PacketSendStart80Resp : PacketRespEx
    {
        /// <summary>
        /// 0xBD plus 0x8000, matching PacketSendStart80.CMD.
        /// </summary>
        public const ushort CMD = 0x80BD;

        public PacketSendStart80Resp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
