/*
 * Moves one part of a longer byte message, with a part flag, a part index and a length-prefixed
 * run of raw bytes placed between the packet head and tail. Encode writes the flag, index, count
 * and bytes in that order, and Decode reads them back to rebuild ListBuf byte by byte.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// One part of the barcodes of a start (760), a serialized message cut into parts (reply 0x80D6).
    /// </summary>
    public class PacketSendBarcode760 : PacketSendEx
    {
        public const ushort CMD = 0xD6;

        /// <summary>
        /// The flag goes on the wire as a single byte through a cast, so its underlying values 0
        /// and 1 are what the receiver sees.
        /// </summary>
        public enum SubPackageFlag
        {
            subFlagData = 0,
            subFlagEnd = 1,
        }

        private SubPackageFlag _protoEndFlag;
        public SubPackageFlag ProtoEndFlag
        {
            get { return _protoEndFlag; }
            set { _protoEndFlag = value; }
        }

        private uint _protoIndex;
        public uint ProtoIndex
        {
            get { return _protoIndex; }
            set { _protoIndex = value; }
        }

        private List<byte> _listBuf = new List<byte>();
        public List<byte> ListBuf
        {
            get { return _listBuf; }
            set { _listBuf = value; }
        }

        public PacketSendBarcode760()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, (byte)_protoEndFlag);
            EncodeValue(data, _protoIndex, false);
            // The byte count is cast to ushort, so one part may carry at most 65535 bytes for the
            // count to match the bytes that follow it.
            EncodeValue(data, (ushort)_listBuf.Count, false);
            foreach (var item in _listBuf)
            {
                EncodeValue(data, item);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            byte vProtoendflag = 0;
            iPos += DecodeValue(data, iPos, ref vProtoendflag);
            // The byte is cast to the enum without a range check, so a value other than 0 or 1 is
            // kept as an unnamed SubPackageFlag value.
            _protoEndFlag = (SubPackageFlag)vProtoendflag;
            iPos += DecodeValue(data, iPos, ref _protoIndex, false);
            ushort nListbufCount = 0;
            iPos += DecodeValue(data, iPos, ref nListbufCount, false);
            // Clearing first keeps bytes from an earlier Decode on this instance out of this part.
            _listBuf.Clear();
            for (int i = 0; i < nListbufCount; i++)
            {
                byte item = 0;
                iPos += DecodeValue(data, iPos, ref item);
                _listBuf.Add(item);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
