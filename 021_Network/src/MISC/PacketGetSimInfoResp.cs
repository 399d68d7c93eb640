/*
 * Carries the answer to a simulation-file head request. Six one-byte fields follow the head in a
 * fixed order, then the path as a UInt16 byte count and the path bytes. Encode and Decode walk the
 * same order, and Decode checks the path length against the buffer before copying.
 */
using System.Collections.Generic;

namespace MISC
{
    /// <summary>
    /// The head of a simulation file: whether the server has it (Result, as
    /// PacketGetZwjFileInfoResp.ResultType), the units of its time and value columns, the lengths
    /// of its index, time and value fields, and the file's path on the server.
    /// </summary>
    public class PacketGetSimInfoResp : Packet
    {
        private byte _result;
        public byte Result
        {
            get { return _result; }
            set { _result = value; }
        }

        private byte _timeUnit;
        public byte TimeUnit
        {
            get { return _timeUnit; }
            set { _timeUnit = value; }
        }

        private byte _valueUnit;
        public byte ValueUnit
        {
            get { return _valueUnit; }
            set { _valueUnit = value; }
        }

        private byte _indexLen;
        public byte IndexLen
        {
            get { return _indexLen; }
            set { _indexLen = value; }
        }

        private byte _timeLen;
        public byte TimeLen
        {
            get { return _timeLen; }
            set { _timeLen = value; }
        }

        private byte _valueLen;
        public byte ValueLen
        {
            get { return _valueLen; }
            set { _valueLen = value; }
        }

        private List<byte> _listSimPath = new List<byte>();
        public List<byte> ListSimPath
        {
            get { return _listSimPath; }
            // A null set becomes an empty list, so Encode can always read Count.
            set { _listSimPath = value ?? new List<byte>(); }
        }

        public PacketGetSimInfoResp()
            : base((ushort)Common.Command.GET_SIM_INFO_RESP)
        {
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _result);
            EncodeValue(data, _timeUnit);
            EncodeValue(data, _valueUnit);
            EncodeValue(data, _indexLen);
            EncodeValue(data, _timeLen);
            EncodeValue(data, _valueLen);
            // The count goes first so Decode knows how many path bytes to take.
            EncodeValue(data, (ushort)_listSimPath.Count, false);
            data.AddRange(_listSimPath);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _result);
            iPos += DecodeValue(data, iPos, ref _timeUnit);
            iPos += DecodeValue(data, iPos, ref _valueUnit);
            iPos += DecodeValue(data, iPos, ref _indexLen);
            iPos += DecodeValue(data, iPos, ref _timeLen);
            iPos += DecodeValue(data, iPos, ref _valueLen);
            ushort len = 0;
            iPos += DecodeValue(data, iPos, ref len, false);
            // A count that reaches past the buffer fails with -1. For example, at iPos 12 a count
            // of 20 needs data.Length of at least 32.
            if (data == null || iPos + len > data.Length) return -1;
            // Decode puts a new list in the field, so a list read from ListSimPath before decoding
            // keeps its old bytes.
            _listSimPath = new List<byte>(Take(data, iPos, len));
            iPos += len;
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            return iPos + iRet;
        }
    }
}
