/*
 * Builds and reads the parallel-map request, whose body is empty. Encode and Decode touch only the
 * head and tail, and Decode returns either DecodeTail's negative result or the position past the
 * tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for a device's parallel maps (reply 0x8089).
    /// </summary>
    public class PacketGetParal : PacketSendEx
    {
        public const ushort CMD = 0x89;

        public PacketGetParal()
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
