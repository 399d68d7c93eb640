/*
 * Reports progress of a lower-machine update as three single bytes after the head: machine count,
 * current machine index and progress, followed by the tail. Decode reads them back in the same
 * order.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Progress of updating the lower machines: how many, which one, percent.
    /// </summary>
    public class PacketUpdateXwjProgressResp : PacketRespEx
    {
        public const ushort CMD = 0x80C0;

        private byte _xwjCount;
        public byte XwjCount
        {
            get { return _xwjCount; }
            set { _xwjCount = value; }
        }

        private byte _currXwjIndex;
        public byte CurrXwjIndex
        {
            get { return _currXwjIndex; }
            set { _currXwjIndex = value; }
        }

        private byte _progress;
        /// <summary>
        /// A single byte, so it holds 0 to 255; nothing in this class limits it to a percent range.
        /// </summary>
        public byte Progress
        {
            get { return _progress; }
            set { _progress = value; }
        }

        public PacketUpdateXwjProgressResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _xwjCount);
            EncodeValue(data, _currXwjIndex);
            EncodeValue(data, _progress);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            // Each field is one byte, and the order here must match Encode; a negative tail result
            // is returned as the error.
            iPos += DecodeValue(data, iPos, ref _xwjCount);
            iPos += DecodeValue(data, iPos, ref _currXwjIndex);
            iPos += DecodeValue(data, iPos, ref _progress);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
