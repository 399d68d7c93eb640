/*
 * Start request that names the target channels in one 64-bit ChannelID, gives a starting StepID
 * and battery mass, and adds three variable byte fields. Encode writes head, guid, ChannelID,
 * StepID, BatteryMass, BatteryMassF, Creator, SN, Info and tail. Decode reads them back in exactly
 * that order with one cursor, so adding or moving a field means changing both methods alike.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Starts a test on the channels of a unit (bit per channel) (reply 0x806F).
    /// </summary>
    public class PacketSendStart70 : PacketSendEx
    {
        public const ushort CMD = 0x6F;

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

        private uint _batteryMass;
        public uint BatteryMass
        {
            get { return _batteryMass; }
            set { _batteryMass = value; }
        }

        /// <summary>
        /// Both the integer BatteryMass and this double are sent, one after the other; setting one
        /// does not change the other.
        /// </summary>
        private double _batteryMassF;
        public double BatteryMassF
        {
            get { return _batteryMassF; }
            set { _batteryMassF = value; }
        }

        /// <summary>
        /// The three byte fields start as empty arrays rather than null, so a packet whose fields
        /// were never set still passes arrays to EncodeValue.
        /// </summary>
        private byte[] _creator = new byte[0];
        public byte[] Creator
        {
            get { return _creator; }
            set { _creator = value; }
        }

        private byte[] _sN = new byte[0];
        public byte[] SN
        {
            get { return _sN; }
            set { _sN = value; }
        }

        private byte[] _info = new byte[0];
        public byte[] Info
        {
            get { return _info; }
            set { _info = value; }
        }

        public PacketSendStart70()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            EncodeValue(data, _channelID, false);
            EncodeValue(data, _stepID, false);
            EncodeValue(data, _batteryMass, false);
            EncodeValue(data, _batteryMassF, false);
            // Creator, SN and Info are written with the flag true, unlike the guid and numbers;
            // Decode uses the same flag per field, and the two sides must stay matched.
            EncodeValue(data, _creator, true);
            EncodeValue(data, _sN, true);
            EncodeValue(data, _info, true);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            // A new 16-byte guid array is made for each Decode, before the fields that follow it
            // are read.
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            iPos += DecodeValue(data, iPos, ref _channelID, false);
            iPos += DecodeValue(data, iPos, ref _stepID, false);
            iPos += DecodeValue(data, iPos, ref _batteryMass, false);
            iPos += DecodeValue(data, iPos, ref _batteryMassF, false);
            iPos += DecodeValue(data, iPos, ref _creator, true);
            iPos += DecodeValue(data, iPos, ref _sN, true);
            iPos += DecodeValue(data, iPos, ref _info, true);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
