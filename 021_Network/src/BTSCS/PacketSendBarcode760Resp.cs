/*
 * A reply with no body to the 0xD6 barcode part: Encode writes the head and tail only, and Decode
 * returns the offset past the tail or DecodeTail's negative value.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to sending barcodes (760 format).
    /// </summary>
    public class PacketSendBarcode760Resp : PacketRespEx
    {
        public const ushort CMD = 0x80D6;

        public PacketSendBarcode760Resp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeTail(data);
        }

        /// <summary>
        /// Nothing lies between head and tail, so the tail is read at the offset DecodeHead
        /// returns.
        /// </summary>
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
