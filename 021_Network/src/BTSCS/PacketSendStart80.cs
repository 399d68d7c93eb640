/*
 * Start request that addresses channels by a list of PacketSendStep80.StartChl entries and sends
 * TestSN beyond the fields of the 70 form. Encode writes head, guid, a ushort count and each
 * entry, then StepID, BatteryMass, BatteryMassF, Creator, SN, Info, TestSN and tail. Decode
 * repeats that order with one running cursor. Each entry encodes and decodes itself and reports
 * the bytes it used, so the entry's own size decides where StepID starts.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Starts a test on the channels listed (reply 0x80BD).
    /// </summary>
    public class PacketSendStart80 : PacketSendEx
    {
        public const ushort CMD = 0xBD;

        /// <summary>
        /// Decode clears and refills this list in place; whatever list was last assigned through
        /// ListStartChl is the one overwritten.
        /// </summary>
        private List<PacketSendStep80.StartChl> _listStartChl = new List<PacketSendStep80.StartChl>();
        public List<PacketSendStep80.StartChl> ListStartChl
        {
            get { return _listStartChl; }
            set { _listStartChl = value; }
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

        private double _batteryMassF;
        public double BatteryMassF
        {
            get { return _batteryMassF; }
            set { _batteryMassF = value; }
        }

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

        private byte[] _testSN = new byte[0];
        public byte[] TestSN
        {
            get { return _testSN; }
            set { _testSN = value; }
        }

        public PacketSendStart80()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            // Cast to ushort, so at most 65535 entries can be counted, while the loop below writes
            // every entry regardless.
            EncodeValue(data, (ushort)_listStartChl.Count, false);
            foreach (var item in _listStartChl)
            {
                item.Encode(data);
            }
            EncodeValue(data, _stepID, false);
            EncodeValue(data, _batteryMass, false);
            EncodeValue(data, _batteryMassF, false);
            EncodeValue(data, _creator, true);
            EncodeValue(data, _sN, true);
            EncodeValue(data, _info, true);
            // TestSN follows Info and uses the same true flag as the other byte fields; Decode
            // reads it last before the tail.
            EncodeValue(data, _testSN, true);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            ushort nListstartchlCount = 0;
            iPos += DecodeValue(data, iPos, ref nListstartchlCount, false);
            // Cleared so a reused packet does not keep channels from an earlier decode.
            _listStartChl.Clear();
            for (int i = 0; i < nListstartchlCount; i++)
            {
                PacketSendStep80.StartChl item = new PacketSendStep80.StartChl();
                // The entry reads from iPos and returns how far it moved; a wrong size here would
                // make every later field read from the wrong offset.
                iPos += item.Decode(data, iPos);
                _listStartChl.Add(item);
            }
            iPos += DecodeValue(data, iPos, ref _stepID, false);
            iPos += DecodeValue(data, iPos, ref _batteryMass, false);
            iPos += DecodeValue(data, iPos, ref _batteryMassF, false);
            iPos += DecodeValue(data, iPos, ref _creator, true);
            iPos += DecodeValue(data, iPos, ref _sN, true);
            iPos += DecodeValue(data, iPos, ref _info, true);
            iPos += DecodeValue(data, iPos, ref _testSN, true);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
