/*
 * Reply 0x806B with an empty body. Encode writes only the head and tail, and Decode reads them
 * back. Decode returns the offset just past the tail, or passes on DecodeTail's negative result
 * unchanged so callers can tell a failure from a length.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to deleting a stored channel map.
    /// </summary>
    public class PacketDelChlMapResp : PacketRespEx
    {
        public const ushort CMD = 0x806B;

        public PacketDelChlMapResp()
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
