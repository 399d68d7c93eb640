/*
 * Request 0x5E with an empty body; the packet is only its head and tail. Decode returns the end
 * offset, or DecodeTail's negative result.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for the devices of one type (reply 0x805E).
    /// </summary>
    public class PacketGetDevList612 : PacketSendEx
    {
        public const ushort CMD = 0x5E;

        public PacketGetDevList612()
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
