/*
 * Encodes and decodes the reply to a step change: header, the channel byte, the guid, then the
 * tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to resetting a channel's step.
    /// </summary>
    public class PacketSendStepModifyResp : PacketRespEx
    {
        public const ushort CMD = 0x80B7;

        private byte _chlID;
        public byte ChlID
        {
            get { return _chlID; }
            set { _chlID = value; }
        }

        public PacketSendStepModifyResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The channel comes before the guid here, the reverse of the request's order, and
            // Decode below keeps this order.
            EncodeValue(data, _chlID);
            EncodeValue(data, _guid, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _chlID);
            // The guid buffer is sized to 16 bytes before the read, as in the request.
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
