/*
 * Encodes and decodes the reply to a combined map setting, which has no body: the tail follows the
 * header directly.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to setting a combined device's map.
    /// </summary>
    public class PacketSetCombMapResp : PacketRespEx
    {
        public const ushort CMD = 0x8064;

        public PacketSetCombMapResp()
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
            // A negative tail result is passed back unchanged; otherwise the returned value is the
            // offset past the tail.
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
