/*
 * Reply 0x8071 carrying a ushort count followed by ChlInfo entries. Each entry holds two byte IDs,
 * two float ranges, a uint voltage range, and its own ushort-counted list of float current steps.
 * The outer Encode and Decode handle the count and then pass each entry to ChlInfo.Encode or
 * ChlInfo.Decode. Because every entry carries its own step count, entries can differ in length, so
 * Decode must add each entry's returned size to iPos instead of assuming a fixed stride.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The ranges of a unit's channels.
    /// </summary>
    public class PacketGetChlInfo70Resp : PacketRespEx
    {
        public const ushort CMD = 0x8071;

        /// <summary>
        /// Ranges of one channel: charge and discharge current, voltage, and the current steps.
        /// </summary>
        public class ChlInfo
        {
            private byte _subDevID;
            public byte SubDevID
            {
                get { return _subDevID; }
                set { _subDevID = value; }
            }

            private byte _chlID;
            public byte ChlID
            {
                get { return _chlID; }
                set { _chlID = value; }
            }

            private float _chgRange;
            public float ChgRange
            {
                get { return _chgRange; }
                set { _chgRange = value; }
            }

            private float _dChgRange;
            public float DChgRange
            {
                get { return _dChgRange; }
                set { _dChgRange = value; }
            }

            private uint _voltRange;
            public uint VoltRange
            {
                get { return _voltRange; }
                set { _voltRange = value; }
            }

            /// <summary>
            /// This list starts out empty, so an entry with no current steps encodes as a zero
            /// count followed by no floats.
            /// </summary>
            private List<float> _currStepRange = new List<float>();
            public List<float> CurrStepRange
            {
                get { return _currStepRange; }
                set { _currStepRange = value; }
            }

            /// <summary>
            /// Like the other nested types here, this calls EncodeValue without a qualifier, which
            /// works only because EncodeValue is static. Writing the step count before the steps
            /// lets Decode size its loop.
            /// </summary>
            public void Encode(List<byte> data)
            {
                EncodeValue(data, _subDevID);
                EncodeValue(data, _chlID);
                EncodeValue(data, _chgRange, false);
                EncodeValue(data, _dChgRange, false);
                EncodeValue(data, _voltRange, false);
                // The count is cast to ushort, so an entry can hold at most 65535 current steps.
                EncodeValue(data, (ushort)_currStepRange.Count, false);
                foreach (var item in _currStepRange)
                {
                    EncodeValue(data, item, false);
                }
            }

            /// <summary>
            /// Returns the bytes consumed from iStart. An entry with two steps spans its fixed
            /// fields plus the count plus two floats, and the caller adds that total to its
            /// position.
            /// </summary>
            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                iPos += DecodeValue(data, iPos, ref _subDevID);
                iPos += DecodeValue(data, iPos, ref _chlID);
                iPos += DecodeValue(data, iPos, ref _chgRange, false);
                iPos += DecodeValue(data, iPos, ref _dChgRange, false);
                iPos += DecodeValue(data, iPos, ref _voltRange, false);
                ushort nCurrsteprangeCount = 0;
                iPos += DecodeValue(data, iPos, ref nCurrsteprangeCount, false);
                // The step list is cleared and refilled in place, so decoding into a reused
                // ChlInfo does not keep old steps.
                _currStepRange.Clear();
                for (int i = 0; i < nCurrsteprangeCount; i++)
                {
                    float item = 0;
                    iPos += DecodeValue(data, iPos, ref item, false);
                    _currStepRange.Add(item);
                }
                return iPos - iStart;
            }

            /// <summary>
            /// This always equals the length of CurrStepRange, which is the same value Encode
            /// writes as the step count.
            /// </summary>
            public int CurrStepRangeCount
            {
                get { return _currStepRange.Count; }
            }
        }

        private List<ChlInfo> _listChlInfo = new List<ChlInfo>();
        public List<ChlInfo> ListChlInfo
        {
            get { return _listChlInfo; }
            set { _listChlInfo = value; }
        }

        public PacketGetChlInfo70Resp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // This ushort count caps the reply at 65535 channel entries.
            EncodeValue(data, (ushort)_listChlInfo.Count, false);
            foreach (var item in _listChlInfo)
            {
                item.Encode(data);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nListchlinfoCount = 0;
            iPos += DecodeValue(data, iPos, ref nListchlinfoCount, false);
            // The outer list is cleared too, so a reused reply holds only the channels from the
            // latest packet.
            _listChlInfo.Clear();
            for (int i = 0; i < nListchlinfoCount; i++)
            {
                ChlInfo item = new ChlInfo();
                // The entry reports its own length, which varies with its step count, so iPos
                // stays aligned for the next entry.
                iPos += item.Decode(data, iPos);
                _listChlInfo.Add(item);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
