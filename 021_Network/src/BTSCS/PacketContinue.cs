/*
 * Sends a continue request whose only payload is the ChannelID mask between the extended head and
 * tail. Because a ulong holds 64 bits, one request covers at most 64 channels of the unit.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Continues the channels of a unit: ChannelID is a bit per channel (reply 0x800D).
    /// </summary>
    public class PacketContinue : PacketSendEx
    {
        public const ushort CMD = 0xD;

        private ulong _channelID;
        public ulong ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        public PacketContinue()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _channelID, false);
            EncodeTail(data);
        }

        /// <summary>
        /// Reads the mask in the same form Encode writes it and returns the offset past the tail,
        /// or a negative DecodeTail result.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _channelID, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
