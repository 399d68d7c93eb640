/*
 * Encodes and decodes the reply to a device ID change, which has no body between the header and
 * the tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to giving a device a new ID.
    /// </summary>
    public class PacketSetDevIDResp : PacketRespEx
    {
        public const ushort CMD = 0x8052;

        public PacketSetDevIDResp()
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
            // A negative tail result is passed back unchanged; otherwise the offset past the tail
            // is returned.
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
