/*
 * Builds and parses the request for a simulation file's head. The channel, test and step IDs
 * follow the head, then the 16 raw bytes of _guid, which the base class holds. The protected
 * constructor lets a subclass reuse this layout under another command code.
 */
using System.Collections.Generic;

namespace MISC
{
    /// <summary>
    /// Asks for the head of the simulation file a test's step ran (the device in the head, then
    /// channel, test, step and the file's GUID).
    /// </summary>
    public class PacketGetSimInfo : Packet
    {
        private byte _chlID;
        public byte ChlID
        {
            get { return _chlID; }
            set { _chlID = value; }
        }

        private uint _testID;
        public uint TestID
        {
            get { return _testID; }
            set { _testID = value; }
        }

        private byte _stepID;
        public byte StepID
        {
            get { return _stepID; }
            set { _stepID = value; }
        }

        public PacketGetSimInfo()
            : base((ushort)Common.Command.GET_SIM_INFO)
        {
        }

        protected PacketGetSimInfo(ushort cmdEx)
            : base(cmdEx)
        {
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _chlID);
            EncodeValue(data, _testID, false);
            EncodeValue(data, _stepID);
            // _guid is written with no length in front of it. Decode reads exactly 16 bytes, so
            // the two sides match only while _guid holds 16.
            data.AddRange(_guid);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _chlID);
            iPos += DecodeValue(data, iPos, ref _testID, false);
            iPos += DecodeValue(data, iPos, ref _stepID);
            // If fewer than 16 bytes are left after the step ID, Decode fails with -1 before the
            // tail is read.
            if (data == null || iPos + 16 > data.Length) return -1;
            _guid = Take(data, iPos, 16);
            iPos += 16;
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            return iPos + iRet;
        }
    }
}
