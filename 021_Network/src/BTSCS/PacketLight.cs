/*
 * Request to light or darken channels across several units. After the head comes a 16-bit entry
 * count, then for each entry a unit byte and that unit's 64-bit channel mask. Decode rebuilds
 * ListChls from the same layout, replacing what the list held.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Lights (or darkens) channels (76): per unit, a bit per channel (reply 0x804A).
    /// </summary>
    public class PacketLight : PacketSendEx
    {
        public const ushort CMD = 0x4A;

        private List<Tuple<byte, ulong>> _listChls = new List<Tuple<byte, ulong>>();
        /// <summary>
        /// Unit and its channel bits.
        /// </summary>
        public List<Tuple<byte, ulong>> ListChls
        {
            get { return _listChls; }
            set { _listChls = value; }
        }

        public PacketLight()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The count is cast to ushort, so a list longer than 65535 wraps (65536 entries give a
            // count of 0) while every entry is still written.
            EncodeValue(data, (ushort)_listChls.Count, false);
            foreach (Tuple<byte, ulong> unit in _listChls)
            {
                EncodeValue(data, unit.Item1);
                EncodeValue(data, unit.Item2, false);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nCount = 0;
            iPos += DecodeValue(data, iPos, ref nCount, false);
            // Cleared first so that decoding into a reused packet does not append to the previous
            // entries.
            _listChls.Clear();
            for (int i = 0; i < nCount; i++)
            {
                byte unit = 0;
                ulong chls = 0;
                iPos += DecodeValue(data, iPos, ref unit);
                iPos += DecodeValue(data, iPos, ref chls, false);
                _listChls.Add(new Tuple<byte, ulong>(unit, chls));
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
