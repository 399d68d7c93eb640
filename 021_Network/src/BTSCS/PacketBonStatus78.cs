/*
 * Carries a device's needle bed status. Encode writes the status word, the six pressures, a 16-bit
 * count and then that many uint parameters between head and tail, and Decode reads them back in
 * the same order. The field order in the two methods must stay identical for a packet to
 * round-trip.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The needle bed (200Ah) status pushed by a device: status word, six pressures and parameters.
    /// </summary>
    public class PacketBonStatus78 : PacketRespEx
    {
        public const ushort CMD = 0x9E;

        private uint _bonStatus;
        public uint BonStatus
        {
            get { return _bonStatus; }
            set { _bonStatus = value; }
        }

        private int _pressure1;
        public int Pressure1
        {
            get { return _pressure1; }
            set { _pressure1 = value; }
        }

        private int _pressure2;
        public int Pressure2
        {
            get { return _pressure2; }
            set { _pressure2 = value; }
        }

        private int _pressure3;
        public int Pressure3
        {
            get { return _pressure3; }
            set { _pressure3 = value; }
        }

        private int _pressure4;
        public int Pressure4
        {
            get { return _pressure4; }
            set { _pressure4 = value; }
        }

        private int _pressure5;
        public int Pressure5
        {
            get { return _pressure5; }
            set { _pressure5 = value; }
        }

        private int _pressure6;
        public int Pressure6
        {
            get { return _pressure6; }
            set { _pressure6 = value; }
        }

        /// <summary>
        /// Starts as an empty list, so Encode writes a count of 0 when no parameters were set;
        /// Param must not be set to null, because Encode reads its Count and Decode clears it.
        /// </summary>
        private List<uint> _param = new List<uint>();
        public List<uint> Param
        {
            get { return _param; }
            set { _param = value; }
        }

        public PacketBonStatus78()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _bonStatus, false);
            EncodeValue(data, _pressure1, false);
            EncodeValue(data, _pressure2, false);
            EncodeValue(data, _pressure3, false);
            EncodeValue(data, _pressure4, false);
            EncodeValue(data, _pressure5, false);
            EncodeValue(data, _pressure6, false);
            // The count is written as a ushort, so the list must hold at most 65535 entries; for
            // example, three parameters give a count of 3 followed by three values.
            EncodeValue(data, (ushort)_param.Count, false);
            foreach (var item in _param)
            {
                EncodeValue(data, item, false);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _bonStatus, false);
            iPos += DecodeValue(data, iPos, ref _pressure1, false);
            iPos += DecodeValue(data, iPos, ref _pressure2, false);
            iPos += DecodeValue(data, iPos, ref _pressure3, false);
            iPos += DecodeValue(data, iPos, ref _pressure4, false);
            iPos += DecodeValue(data, iPos, ref _pressure5, false);
            iPos += DecodeValue(data, iPos, ref _pressure6, false);
            ushort nParamCount = 0;
            iPos += DecodeValue(data, iPos, ref nParamCount, false);
            // Clearing first means that decoding into the same object twice replaces the
            // parameters instead of appending to them; a count of 0 leaves the list empty.
            _param.Clear();
            for (int i = 0; i < nParamCount; i++)
            {
                uint item = 0;
                iPos += DecodeValue(data, iPos, ref item, false);
                _param.Add(item);
            }
            // DecodeTail's negative value is passed back as the error; otherwise the result is the
            // offset just past the tail.
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
