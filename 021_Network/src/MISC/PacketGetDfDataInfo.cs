using System.Collections.Generic;

namespace MISC
{
    /// <summary>
    /// Asks how much data a channel's test has on the server from a start position (extended
    /// command 0x44, reply 0x8044). The device is named by the head.
    /// </summary>
    public class PacketGetDfDataInfo : Packet
    {
        public const ushort CMD = 0x44;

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

        private uint _startPos;
        public uint StartPos
        {
            get { return _startPos; }
            set { _startPos = value; }
        }

        public PacketGetDfDataInfo()
            : base(CMD)
        {
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _chlID);
            EncodeValue(data, _testID, false);
            EncodeValue(data, _startPos, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _chlID);
            iPos += DecodeValue(data, iPos, ref _testID, false);
            iPos += DecodeValue(data, iPos, ref _startPos, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
