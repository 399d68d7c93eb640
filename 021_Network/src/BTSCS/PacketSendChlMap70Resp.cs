/*
 * A reply with no body to the 0x76 channel map: Encode writes the head and tail only, and Decode
 * returns the offset past the tail or DecodeTail's negative value.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to sending the channel map of a start.
    /// </summary>
    public class PacketSendChlMap70Resp : PacketRespEx
    {
        public const ushort CMD = 0x8076;

        public PacketSendChlMap70Resp()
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
            // The tail starts right where DecodeHead ends, since there is no body.
            int iPos = DecodeHead(data);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
