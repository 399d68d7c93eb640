/*
 * Acknowledges a clock setting with an empty body: Encode writes head and tail, and Decode returns
 * the tail's negative code on failure or the end position on success.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to setting a device's clock.
    /// </summary>
    public class PacketSetRtcResp : PacketRespEx
    {
        public const ushort CMD = 0x80BC;

        public PacketSetRtcResp()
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
