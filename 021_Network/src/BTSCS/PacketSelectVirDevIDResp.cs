/*
 * A reply with no body: Encode writes only the head and tail, and Decode returns the offset past
 * the tail or DecodeTail's negative value unchanged.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to selecting a virtual device.
    /// </summary>
    public class PacketSelectVirDevIDResp : PacketRespEx
    {
        public const ushort CMD = 0x8075;

        /// <summary>
        /// Tagging the instance with CMD is the constructor's only job, since there are no body
        /// fields to set.
        /// </summary>
        public PacketSelectVirDevIDResp()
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
