/*
 * Step-jump request whose body is a 64-bit channel mask followed by the target step, between head
 * and tail. Decode reads the two in the same order and with the same flag as Encode, and returns
 * the position after the tail or the tail's negative result.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Moves the channels of a unit (bit per channel) to a step (reply 0x8070).
    /// </summary>
    public class PacketJump : PacketSendEx
    {
        public const ushort CMD = 0x70;

        /// <summary>
        /// One bit per channel of the unit: for example, 0x5 has bits 0 and 2 set, so two channels
        /// are moved to StepID.
        /// </summary>
        private ulong _channelID;
        public ulong ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        private ushort _stepID;
        public ushort StepID
        {
            get { return _stepID; }
            set { _stepID = value; }
        }

        public PacketJump()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _channelID, false);
            EncodeValue(data, _stepID, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _channelID, false);
            iPos += DecodeValue(data, iPos, ref _stepID, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
