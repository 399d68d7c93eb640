/*
 * Request 0x66 carrying the CombMap entries to delete. Encode writes the head, a ushort count,
 * each entry through CombMap.Encode, then the tail. Decode reads the same fields in the same
 * order, using the count to know how many entries to rebuild before it reads the tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Deletes the channel map of a combined device (reply 0x8066).
    /// </summary>
    public class PacketDelCombMap : PacketSendEx
    {
        public const ushort CMD = 0x66;

        private List<CombMap> _listCombMap = new List<CombMap>();
        public List<CombMap> ListCombMap
        {
            get { return _listCombMap; }
            set { _listCombMap = value; }
        }

        public PacketDelCombMap()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The count is cast to ushort, so the list must hold at most 65535 entries for the
            // written count to match the entries that follow.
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
            // Clearing first stops repeated Decode calls from appending to old entries. It also
            // empties any list passed in through the ListCombMap setter.
            _listCombMap.Clear();
            for (int i = 0; i < nListcombmapCount; i++)
            {
                CombMap item = new CombMap();
                // CombMap.Decode returns the bytes it consumed, which moves iPos to the start of
                // the next entry.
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
