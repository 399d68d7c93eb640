/*
 * Serialises and parses a device's channel map: a 16-bit count, then that many ChlMap records.
 * ChlMap.Encode writes its fields in exactly the order ChlMap.Decode reads them, so that order is
 * the wire layout and both methods must change together. Each nested Decode returns its own byte
 * length, which the outer loop adds to its running position.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// A device's channel map.
    /// </summary>
    public class PacketGetMap612Resp : PacketRespEx
    {
        public const ushort CMD = 0x8062;

        /// <summary>
        /// One channel of a device map: unit, main channel, aux channel (0 for a main channel), real channel, channel type.
        /// </summary>
        public class ChlMap
        {
            private byte _subDevID;
            public byte SubDevID
            {
                get { return _subDevID; }
                set { _subDevID = value; }
            }

            private int _mainChlMap;
            public int MainChlMap
            {
                get { return _mainChlMap; }
                set { _mainChlMap = value; }
            }

            private int _auxChlMap;
            public int AuxChlMap
            {
                get { return _auxChlMap; }
                set { _auxChlMap = value; }
            }

            private uint _realChlID;
            public uint RealChlID
            {
                get { return _realChlID; }
                set { _realChlID = value; }
            }

            private uint _chlType;
            public uint ChlType
            {
                get { return _chlType; }
                set { _chlType = value; }
            }

            /// <summary>
            /// Writes the five fields in the order Decode reads them. Reordering one side alone
            /// shifts every later field of every following record.
            /// </summary>
            public void Encode(List<byte> data)
            {
                EncodeValue(data, _subDevID);
                EncodeValue(data, _mainChlMap, false);
                EncodeValue(data, _auxChlMap, false);
                EncodeValue(data, _realChlID, false);
                EncodeValue(data, _chlType, false);
            }

            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                iPos += DecodeValue(data, iPos, ref _subDevID);
                iPos += DecodeValue(data, iPos, ref _mainChlMap, false);
                iPos += DecodeValue(data, iPos, ref _auxChlMap, false);
                iPos += DecodeValue(data, iPos, ref _realChlID, false);
                iPos += DecodeValue(data, iPos, ref _chlType, false);
                return iPos - iStart;
            }
        }

        private List<ChlMap> _listChlMap = new List<ChlMap>();
        public List<ChlMap> ListChlMap
        {
            get { return _listChlMap; }
            set { _listChlMap = value; }
        }

        public PacketGetMap612Resp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The count is cast to 16 bits without a check. A list of 70000 maps writes 4464
            // (70000 − 65536) but still writes all 70000 records, so the list must stay within
            // 65535 entries for the count to match the records that follow.
            EncodeValue(data, (ushort)_listChlMap.Count, false);
            foreach (var item in _listChlMap)
            {
                item.Encode(data);
            }
            EncodeTail(data);
        }

        /// <summary>
        /// Clears the list, then appends records in wire order. A negative DecodeTail result is
        /// passed back unchanged; otherwise the method returns the position past the tail.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nListchlmapCount = 0;
            iPos += DecodeValue(data, iPos, ref nListchlmapCount, false);
            _listChlMap.Clear();
            for (int i = 0; i < nListchlmapCount; i++)
            {
                ChlMap item = new ChlMap();
                iPos += item.Decode(data, iPos);
                _listChlMap.Add(item);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
