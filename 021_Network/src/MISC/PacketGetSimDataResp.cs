using System.Collections.Generic;

namespace MISC
{
    /// <summary>
    /// A piece of a compressed simulation file, as PacketGetZwjFileDataResp: HAS_FIRST_PACKAGE carries the package count (UInt16) and the
    /// uncompressed length (Int32), HAS_NEXT_PACKAGE a piece, HAS_LAST_PACKAGE the last piece, and
    /// OPERATE_OK ends the file.
    /// </summary>
    public class PacketGetSimDataResp : Packet
    {
        public enum ResultType : byte
        {
            OPERATE_OK = 0,
            OPERATE_FAILED = 1,
            HAS_FIRST_PACKAGE = 2,
            HAS_NEXT_PACKAGE = 3,
            HAS_LAST_PACKAGE = 4,
        }

        private byte _result;
        public byte Result
        {
            get { return _result; }
            set { _result = value; }
        }

        private byte[] _data = new byte[0];
        public byte[] Data
        {
            get { return _data; }
            set { _data = value ?? new byte[0]; }
        }

        public PacketGetSimDataResp()
            : base((ushort)Common.Command.GET_SIM_DATA_RESP)
        {
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _result);
            EncodeValue(data, (ushort)_data.Length, false);
            data.AddRange(_data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _result);
            ushort len = 0;
            iPos += DecodeValue(data, iPos, ref len, false);
            if (data == null || iPos + len > data.Length) return -1;
            _data = Take(data, iPos, len);
            iPos += len;
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            return iPos + iRet;
        }
    }
}
