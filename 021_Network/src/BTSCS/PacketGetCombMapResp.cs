/*
 * Reply 0x8065 to the 0x65 request, listing CombMap entries in the same layout that
 * PacketDelCombMap sends: head, ushort count, entries, tail. Decode rebuilds the entries through
 * CombMap.Decode and returns the end offset, or DecodeTail's negative result.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The channel map of a combined device.
    /// </summary>
    public class PacketGetCombMapResp : PacketRespEx
    {
        public const ushort CMD = 0x8065;

        private List<CombMap> _listCombMap = new List<CombMap>();
        public List<CombMap> ListCombMap
        {
            get { return _listCombMap; }
            set { _listCombMap = value; }
        }

        public PacketGetCombMapResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // At most 65535 maps fit, because the count is written as a ushort.
            EncodeValue(data, (ushort)_listCombMap.Count, false);
            foreach (var item in _listCombMap)
            {
                item.Encode(data);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nListcombmapCount = 0;
            iPos += DecodeValue(data, iPos, ref nListcombmapCount, false);
            // Clearing first keeps the list equal to this packet's maps when the object is reused
            // or the list is shared.
            _listCombMap.Clear();
            for (int i = 0; i < nListcombmapCount; i++)
            {
                CombMap item = new CombMap();
                // CombMap.Decode returns its length, and adding it moves iPos to the next map.
                iPos += item.Decode(data, iPos);
                _listCombMap.Add(item);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
