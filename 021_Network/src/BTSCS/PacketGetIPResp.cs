/*
 * Serialises and parses a board's addresses. The body is a 16-bit count followed by that many
 * IPInfo entries, placed between the head and the tail. Decode moves one position through the
 * head, the count, the entries and the tail, and each step starts where the last one stopped.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The IP addresses of a device's transfer board.
    /// </summary>
    public class PacketGetIPResp : PacketRespEx
    {
        public const ushort CMD = 0x8053;

        /// <summary>
        /// One address (IPv4 as a number) of the board.
        /// </summary>
        public class IPInfo
        {
            private uint _ip1;
            public uint Ip1
            {
                get { return _ip1; }
                set { _ip1 = value; }
            }

            public void Encode(List<byte> data)
            {
                EncodeValue(data, _ip1, false);
            }

            /// <summary>
            /// Returns the number of bytes this entry took, not the new position, so the caller
            /// adds it to its own running offset.
            /// </summary>
            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                iPos += DecodeValue(data, iPos, ref _ip1, false);
                return iPos - iStart;
            }
        }

        private List<IPInfo> _listIP = new List<IPInfo>();
        public List<IPInfo> ListIP
        {
            get { return _listIP; }
            set { _listIP = value; }
        }

        public PacketGetIPResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, (ushort)_listIP.Count, false);
            foreach (var item in _listIP)
            {
                item.Encode(data);
            }
            EncodeTail(data);
        }

        /// <summary>
        /// Clears the list first, so a reused packet is refilled rather than appended to. The list
        /// it clears is whichever one the ListIP setter last assigned. A negative DecodeTail result
        /// is returned as is; otherwise the method returns the position just past the tail.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nListipCount = 0;
            iPos += DecodeValue(data, iPos, ref nListipCount, false);
            _listIP.Clear();
            for (int i = 0; i < nListipCount; i++)
            {
                IPInfo item = new IPInfo();
                iPos += item.Decode(data, iPos);
                _listIP.Add(item);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
