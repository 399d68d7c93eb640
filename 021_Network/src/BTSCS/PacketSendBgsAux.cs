/*
 * Sends the inherited _guid and a 64-bit channel mask: Encode writes the head, _guid, ChannelID
 * and the tail, and Decode reads them back in that order.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The aux channel file of a start (reply 0x8005); ChannelID has a bit per channel.
    /// </summary>
    public class PacketSendBgsAux : PacketSendEx
    {
        public const ushort CMD = 0x5;

        /// <summary>
        /// As a ulong, the mask has room for 64 channel bits.
        /// </summary>
        private ulong _channelID;
        public ulong ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        public PacketSendBgsAux()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            EncodeValue(data, _channelID, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            // _guid gets a fresh 16-byte array right before it is read, and the mask is read at
            // the offset that read reports.
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            iPos += DecodeValue(data, iPos, ref _channelID, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
