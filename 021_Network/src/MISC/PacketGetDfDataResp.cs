using System.Collections.Generic;

namespace MISC
{
    /// <summary>
    /// Reply 0x8045, one piece of a compressed block of records. A block comes as pieces marked
    /// ContinueTransfer, then SendComplete carrying the block's package count (UInt16) and its
    /// uncompressed length (Int32), then the last piece marked Complete; Eof ends the channel.
    /// </summary>
    public class PacketGetDfDataResp : Packet
    {
        public const ushort CMD = 0x8000 | PacketGetDfData.CMD;

        public enum ResultType : byte
        {
            ContinueTransfer = 0,
            SendComplete = 1,
            Complete = 2,
            Eof = 3,
        }

        private byte _result;
        public byte Result
        {
            get { return _result; }
            set { _result = value; }
        }

        private List<byte> _listData = new List<byte>();
        /// <summary>
        /// The piece's bytes (sent with a 16-bit length before them).
        /// </summary>
        public List<byte> ListData
        {
            get { return _listData; }
            set { _listData = value ?? new List<byte>(); }
        }

        public PacketGetDfDataResp()
            : base(CMD)
        {
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _result);
            EncodeValue(data, (ushort)_listData.Count, false);
            data.AddRange(_listData);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _result);
            ushort len = 0;
            iPos += DecodeValue(data, iPos, ref len, false);
            if (data == null || iPos + len > data.Length)
            {
                return -1;
            }
            _listData = new List<byte>(len);
            for (int i = 0; i < len; i++)
            {
                _listData.Add(data[iPos + i]);
            }
            iPos += len;
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
