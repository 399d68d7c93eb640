/*
 * Carries one reply of a file download: a Result byte, then a UInt16 length and that many data
 * bytes. Result is held as a plain byte, so it is compared against ResultType by casting.
 */
using System.Collections.Generic;

namespace MISC
{
    /// <summary>
    /// A piece of a compressed file: HAS_FIRST_PACKAGE carries the package count (UInt16) and the
    /// uncompressed length (Int32), HAS_NEXT_PACKAGE a piece, HAS_LAST_PACKAGE the last piece, and
    /// OPERATE_OK ends the file.
    /// </summary>
    public class PacketGetZwjFileDataResp : Packet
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

        private byte[] _zwjData = new byte[0];
        public byte[] ZwjData
        {
            get { return _zwjData; }
            // A null set becomes an empty array, so Encode writes a length of 0 and no data.
            set { _zwjData = value ?? new byte[0]; }
        }

        public PacketGetZwjFileDataResp()
            : base((ushort)Common.Command.GET_GUIDFILE_DATA_RESP)
        {
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _result);
            EncodeValue(data, (ushort)_zwjData.Length, false);
            data.AddRange(_zwjData);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _result);
            ushort len = 0;
            iPos += DecodeValue(data, iPos, ref len, false);
            // Decode fails with -1 when the stated length runs past the buffer, before anything is
            // copied into ZwjData.
            if (data == null || iPos + len > data.Length) return -1;
            _zwjData = Take(data, iPos, len);
            iPos += len;
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            return iPos + iRet;
        }
    }
}
