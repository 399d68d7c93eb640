/*
 * Builds and reads the lower-machine version request, whose body is empty, so the command value
 * set in the constructor is its only content. Decode returns DecodeTail's negative value or the
 * position past the tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for a lower machine's version; UnitID names it (reply 0x8085).
    /// </summary>
    public class PacketGetXwjVer : PacketSendEx
    {
        public const ushort CMD = 0x85;

        public PacketGetXwjVer()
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
