/*
 * Builds and reads an extended request with an empty body. Encode writes only the head and tail,
 * so the command value set in the constructor is all the request carries.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for a transfer board's IP addresses (reply 0x8053).
    /// </summary>
    public class PacketGetIP : PacketSendEx
    {
        public const ushort CMD = 0x53;

        public PacketGetIP()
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
