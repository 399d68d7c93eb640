/*
 * Request with no body for a transfer board's serial number: Encode writes only the head and tail,
 * and Decode reads them back, returning the position after the tail or the negative value
 * DecodeTail gave.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for a transfer board's serial number (reply 0x8010).
    /// </summary>
    public class PacketGetZwjSn : PacketSendEx
    {
        public const ushort CMD = 0x10;

        public PacketGetZwjSn()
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
