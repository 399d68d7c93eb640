/*
 * Sends a channel map as the inherited _guid followed by a counted list of ChlMap entries, all
 * between the packet head and tail. Encode writes the guid, a ushort count and each entry in list
 * order. Decode reads the guid into a fresh 16-byte array, then the count, then that many entries,
 * rebuilding ListMap. Each ChlMap writes and reads its own four bytes and reports how many it
 * consumed so the outer loop can advance.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The channel map of a start (reply 0x8076).
    /// </summary>
    public class PacketSendChlMap70 : PacketSendEx
    {
        public const ushort CMD = 0x76;

        /// <summary>
        /// One entry of a channel map: unit, main channel, aux channel (0 for a main channel) and real channel.
        /// </summary>
        public class ChlMap
        {
            /// <summary>
            /// The four bytes must be written and read in the same order. At one byte each, an
            /// entry takes 4 bytes, so a map of 10 entries adds 40 bytes after the count.
            /// </summary>
            private byte _unitIDMap;
            public byte UnitIDMap
            {
                get { return _unitIDMap; }
                set { _unitIDMap = value; }
            }

            private byte _chlIDMap;
            public byte ChlIDMap
            {
                get { return _chlIDMap; }
                set { _chlIDMap = value; }
            }

            private byte _auxChlIDMap;
            public byte AuxChlIDMap
            {
                get { return _auxChlIDMap; }
                set { _auxChlIDMap = value; }
            }

            private byte _realChlID;
            public byte RealChlID
            {
                get { return _realChlID; }
                set { _realChlID = value; }
            }

            public void Encode(List<byte> data)
            {
                EncodeValue(data, _unitIDMap);
                EncodeValue(data, _chlIDMap);
                EncodeValue(data, _auxChlIDMap);
                EncodeValue(data, _realChlID);
            }

            /// <summary>
            /// Returns the bytes consumed, not an end offset, and the outer Decode adds this to its
            /// position.
            /// </summary>
            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                iPos += DecodeValue(data, iPos, ref _unitIDMap);
                iPos += DecodeValue(data, iPos, ref _chlIDMap);
                iPos += DecodeValue(data, iPos, ref _auxChlIDMap);
                iPos += DecodeValue(data, iPos, ref _realChlID);
                return iPos - iStart;
            }
        }

        /// <summary>
        /// Starts empty, so Encode can send a count of zero. Decode clears whatever list is
        /// assigned, including one set from outside.
        /// </summary>
        private List<ChlMap> _listMap = new List<ChlMap>();
        public List<ChlMap> ListMap
        {
            get { return _listMap; }
            set { _listMap = value; }
        }

        public PacketSendChlMap70()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            // The count comes after the guid and is cast to ushort, so the map must hold at most
            // 65535 entries for the count to match.
            EncodeValue(data, (ushort)_listMap.Count, false);
            foreach (var item in _listMap)
            {
                item.Encode(data);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            ushort nListmapCount = 0;
            iPos += DecodeValue(data, iPos, ref nListmapCount, false);
            // Clearing keeps entries from an earlier Decode on this instance out of the new map.
            _listMap.Clear();
            for (int i = 0; i < nListmapCount; i++)
            {
                ChlMap item = new ChlMap();
                iPos += item.Decode(data, iPos);
                _listMap.Add(item);
            }
            // A negative DecodeTail result is returned as is. Otherwise Decode returns the offset
            // past the tail.
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
