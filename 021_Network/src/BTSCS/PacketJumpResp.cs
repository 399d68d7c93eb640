/*
 * Step-jump reply holding a single channel byte after the head; Encode and Decode handle only that
 * byte, without the flag argument that the request's wider fields take.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to a step jump.
    /// </summary>
    public class PacketJumpResp : PacketRespEx
    {
        public const ushort CMD = 0x8070;

        /// <summary>
        /// Decode keeps whatever byte the device sent; it is not mapped back to a PacketJump mask
        /// here.
        /// </summary>
        private byte _channelID;
        public byte ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        public PacketJumpResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _channelID);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _channelID);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
