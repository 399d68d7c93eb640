/*
 * Bodiless request for a transfer board's version: Encode writes only the head and tail, and
 * Decode returns the position after the tail or the tail's negative result.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for a transfer board's version (reply 0x8054).
    /// </summary>
    public class PacketGetZwjVer : PacketSendEx
    {
        public const ushort CMD = 0x54;

        public PacketGetZwjVer()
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
