/*
 * Builds and parses the reply that lists, for the start named by the guid, each channel and the
 * test ID it was given. After the header and guid come a ushort count and that many ChlTestID
 * entries (channel byte, then uint test ID), then the tail. Each entry decodes itself and returns
 * its width, so the outer loop can move past it.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The test IDs the channels of a start got.
    /// </summary>
    public class PacketSendTestIDResp : PacketRespEx
    {
        /// <summary>
        /// The reply code holds 0x80 in its high byte and is stored in _cmdEx by the constructor.
        /// </summary>
        public const ushort CMD = 0x8079;

        /// <summary>
        /// A channel and its test ID.
        /// </summary>
        public class ChlTestID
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

            public void Encode(List<byte> data)
            {
                EncodeValue(data, _chlID);
                EncodeValue(data, _testID, false);
            }

            /// <summary>
            /// Returns iPos - iStart, the bytes this pair used, not the new absolute position.
            /// </summary>
            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                iPos += DecodeValue(data, iPos, ref _chlID);
                iPos += DecodeValue(data, iPos, ref _testID, false);
                return iPos - iStart;
            }
        }

        private List<ChlTestID> _listTestID = new List<ChlTestID>();
        public List<ChlTestID> ListTestID
        {
            get { return _listTestID; }
            set { _listTestID = value; }
        }

        public PacketSendTestIDResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            // The count is cast to ushort, so at most 65535 entries can be described; Decode reads
            // exactly this many.
            EncodeValue(data, (ushort)_listTestID.Count, false);
            foreach (var item in _listTestID)
            {
                item.Encode(data);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            // A new 16-byte array is made for every decode before the guid is read into it.
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            ushort nListtestidCount = 0;
            iPos += DecodeValue(data, iPos, ref nListtestidCount, false);
            // Clearing first stops a reused reply from keeping entries from an earlier buffer.
            _listTestID.Clear();
            for (int i = 0; i < nListtestidCount; i++)
            {
                ChlTestID item = new ChlTestID();
                iPos += item.Decode(data, iPos);
                _listTestID.Add(item);
            }
            // A negative tail result is passed back; otherwise the offset past the tail is
            // returned.
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
