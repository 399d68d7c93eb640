/*
 * Reply 0x805F that carries aux channel ranges as a raw byte payload rather than as typed entries.
 * Encode writes the head, the ushort FrameIndex, the byte EndFlag, a ushort byte count, the bytes
 * one at a time, then the tail. Decode reads these fields back into ListBuf without interpreting
 * them. DecodeAuxChl is a separate step that turns an assembled byte array into AuxChlInfo entries
 * using AuxChlInfo.Decode. Decode does not call it, so callers must invoke it themselves once the
 * bytes are gathered.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The aux channels' ranges, in frames: FrameIndex counts from 1, EndFlag 2 marks the last; the joined ListBuf holds the entries (DecodeAuxChl).
    /// </summary>
    public class PacketGetAuxChlInfoResp : PacketRespEx
    {
        public const ushort CMD = 0x805F;

        /// <summary>
        /// The ranges of one aux channel.
        /// </summary>
        public class AuxChlInfo
        {
            private byte _devType;
            public byte DevType
            {
                get { return _devType; }
                set { _devType = value; }
            }

            private ushort _devID;
            public ushort DevID
            {
                get { return _devID; }
                set { _devID = value; }
            }

            private byte _subDevID;
            public byte SubDevID
            {
                get { return _subDevID; }
                set { _subDevID = value; }
            }

            private int _chlID;
            public int ChlID
            {
                get { return _chlID; }
                set { _chlID = value; }
            }

            private int _auxChlID;
            public int AuxChlID
            {
                get { return _auxChlID; }
                set { _auxChlID = value; }
            }

            private uint _voltRange;
            public uint VoltRange
            {
                get { return _voltRange; }
                set { _voltRange = value; }
            }

            private uint _tempRange;
            public uint TempRange
            {
                get { return _tempRange; }
                set { _tempRange = value; }
            }

            private uint _irRange;
            public uint IrRange
            {
                get { return _irRange; }
                set { _irRange = value; }
            }

            /// <summary>
            /// AuxChlInfo does not derive from the packet class, so calling EncodeValue without a
            /// qualifier here requires it to be a static member inherited by the outer class. The
            /// field order written here is the layout that Decode and DecodeAuxChl expect.
            /// </summary>
            public void Encode(List<byte> data)
            {
                EncodeValue(data, _devType);
                EncodeValue(data, _devID, false);
                EncodeValue(data, _subDevID);
                EncodeValue(data, _chlID, false);
                EncodeValue(data, _auxChlID, false);
                EncodeValue(data, _voltRange, false);
                EncodeValue(data, _tempRange, false);
                EncodeValue(data, _irRange, false);
            }

            /// <summary>
            /// Reads the fields in the same order Encode writes them, starting at iStart. Returns
            /// the number of bytes consumed, not the end offset, so callers add the result to their
            /// own position.
            /// </summary>
            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                iPos += DecodeValue(data, iPos, ref _devType);
                iPos += DecodeValue(data, iPos, ref _devID, false);
                iPos += DecodeValue(data, iPos, ref _subDevID);
                iPos += DecodeValue(data, iPos, ref _chlID, false);
                iPos += DecodeValue(data, iPos, ref _auxChlID, false);
                iPos += DecodeValue(data, iPos, ref _voltRange, false);
                iPos += DecodeValue(data, iPos, ref _tempRange, false);
                iPos += DecodeValue(data, iPos, ref _irRange, false);
                return iPos - iStart;
            }
        }

        private ushort _frameIndex;
        public ushort FrameIndex
        {
            get { return _frameIndex; }
            set { _frameIndex = value; }
        }

        private byte _endFlag;
        public byte EndFlag
        {
            get { return _endFlag; }
            set { _endFlag = value; }
        }

        /// <summary>
        /// Payload of a single frame, which Encode writes with a ushort length prefix, so one frame
        /// holds at most 65535 bytes.
        /// </summary>
        private List<byte> _listBuf = new List<byte>();
        public List<byte> ListBuf
        {
            get { return _listBuf; }
            set { _listBuf = value; }
        }

        /// <summary>
        /// The aux channel entries of the joined frames.
        /// </summary>
        public List<AuxChlInfo> DecodeAuxChl(byte[] buf)
        {
            // The parser works on the buf argument, not on ListBuf, so callers pass in the bytes
            // they have collected. An empty array returns an empty list, and a null array makes
            // buf.Length throw.
            List<AuxChlInfo> list = new List<AuxChlInfo>();
            int iPos = 0;
            while (iPos < buf.Length)
            {
                AuxChlInfo info = new AuxChlInfo();
                int iRead = info.Decode(buf, iPos);
                // This stops the parse if an entry reads nothing or would extend past the end of
                // buf. A trailing partial entry is therefore never added, and the loop cannot spin
                // on a zero-length read.
                if (iRead <= 0 || iPos + iRead > buf.Length)
                {
                    break;
                }
                // iPos advances only after the check, so a rejected entry leaves iPos where that
                // entry started.
                iPos += iRead;
                list.Add(info);
            }
            return list;
        }

        public PacketGetAuxChlInfoResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _frameIndex, false);
            EncodeValue(data, _endFlag);
            // The byte count comes before the bytes so Decode knows how many single-byte reads to
            // perform.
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
            iPos += DecodeValue(data, iPos, ref _frameIndex, false);
            iPos += DecodeValue(data, iPos, ref _endFlag);
            ushort nListbufCount = 0;
            iPos += DecodeValue(data, iPos, ref nListbufCount, false);
            // Each Decode call replaces the frame's bytes rather than appending to them. Joining
            // several frames therefore has to happen outside this packet, before DecodeAuxChl is
            // called.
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
