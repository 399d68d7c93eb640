/*
 * Request to reset channel status on one unit. The body is a single 64-bit mask, one bit per
 * channel, between head and tail, and Decode reads it back with the same flag.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Resets the status of the channels of a unit (bit per channel) (reply 0x8097).
    /// </summary>
    public class PacketResetChlStatus : PacketSendEx
    {
        public const ushort CMD = 0x97;

        /// <summary>
        /// Several channels go in one packet: 0x3 has bits 0 and 1 set, which covers two channels.
        /// </summary>
        private ulong _channelID;
        public ulong ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        public PacketResetChlStatus()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _channelID, false);
            EncodeTail(data);
        }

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
