/*
 * Serialises and parses the parallel maps as one flat list: a 16-bit count, then for each channel
 * its unit byte, channel byte and long InsetTime. No field marks where one map ends. The grouping
 * therefore rests entirely on the InsetTime values and on list order, and Decode keeps both as
 * received.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// A device's parallel maps: the channels of one map share InsetTime, the first is the main one.
    /// </summary>
    public class PacketGetParalResp : PacketRespEx
    {
        public const ushort CMD = 0x8089;

        /// <summary>
        /// A channel of a parallel map and when the map was stored.
        /// </summary>
        public class ParalUnitChl
        {
            private byte _unitID;
            public byte UnitID
            {
                get { return _unitID; }
                set { _unitID = value; }
            }

            private byte _chlID;
            public byte ChlID
            {
                get { return _chlID; }
                set { _chlID = value; }
            }

            private long _insetTime;
            public long InsetTime
            {
                get { return _insetTime; }
                set { _insetTime = value; }
            }

            /// <summary>
            /// Unit and channel go through the byte overload, and InsetTime is written with the
            /// same false flag that Decode passes. The three fields must stay in this order.
            /// </summary>
            public void Encode(List<byte> data)
            {
                EncodeValue(data, _unitID);
                EncodeValue(data, _chlID);
                EncodeValue(data, _insetTime, false);
            }

            /// <summary>
            /// Returns how many bytes the record took, so the caller's offset moves past it.
            /// InsetTime is stored exactly as read, with no conversion here.
            /// </summary>
            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                iPos += DecodeValue(data, iPos, ref _unitID);
                iPos += DecodeValue(data, iPos, ref _chlID);
                iPos += DecodeValue(data, iPos, ref _insetTime, false);
                return iPos - iStart;
            }
        }

        private List<ParalUnitChl> _listParalChl = new List<ParalUnitChl>();
        public List<ParalUnitChl> ListParalChl
        {
            get { return _listParalChl; }
            set { _listParalChl = value; }
        }

        public PacketGetParalResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, (ushort)_listParalChl.Count, false);
            foreach (var item in _listParalChl)
            {
                item.Encode(data);
            }
            EncodeTail(data);
        }

        /// <summary>
        /// Clearing the list and then appending in read order keeps the first channel of each map
        /// ahead of its partners. A count of zero leaves an empty list and goes straight to the
        /// tail.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nListparalchlCount = 0;
            iPos += DecodeValue(data, iPos, ref nListparalchlCount, false);
            _listParalChl.Clear();
            for (int i = 0; i < nListparalchlCount; i++)
            {
                ParalUnitChl item = new ParalUnitChl();
                iPos += item.Decode(data, iPos);
                _listParalChl.Add(item);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
