using System.Collections.Generic;

namespace MISC
{
    /// <summary>
    /// Reply 0x8044: whether the test's data can be sent, how many records it has (DfLen) and in
    /// how many packages they come.
    /// </summary>
    public class PacketGetDfDataInfoResp : Packet
    {
        public const ushort CMD = 0x8000 | PacketGetDfDataInfo.CMD;

        /// <summary>
        /// What the server found; each failure has its own download error.
        /// </summary>
        public enum ResultType : byte
        {
            Succeed = 0,
            CannotFindFile = 1,
            OffsetErr = 2,
            DBErr = 3,
            NoNewData = 4,
            NetErr = 5,
            NdcVerErr = 6,
        }

        private byte _result;
        public byte Result
        {
            get { return _result; }
            set { _result = value; }
        }

        private uint _dfLen;
        public uint DfLen
        {
            get { return _dfLen; }
            set { _dfLen = value; }
        }

        private ushort _packageCount;
        public ushort PackageCount
        {
            get { return _packageCount; }
            set { _packageCount = value; }
        }

        public PacketGetDfDataInfoResp()
            : base(CMD)
        {
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _result);
            EncodeValue(data, _dfLen, false);
            EncodeValue(data, _packageCount, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _result);
            iPos += DecodeValue(data, iPos, ref _dfLen, false);
            iPos += DecodeValue(data, iPos, ref _packageCount, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
