/*
 * Carries the reply listing the stored parallel channels. Encode writes the packet head, a ushort
 * count, each UnitChl in turn and then the tail. Decode reads them back in the same order and
 * rebuilds the list from empty.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to storing a parallel map: the channels stored.
    /// </summary>
    public class PacketSetParalDBResp : PacketRespEx
    {
        public const ushort CMD = 0x8086;

        private List<UnitChl> _listParalChl = new List<UnitChl>();
        public List<UnitChl> ListParalChl
        {
            get { return _listParalChl; }
            set { _listParalChl = value; }
        }

        public PacketSetParalDBResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The count goes out as a ushort, so only up to 65535 items fit; at 65536 the cast
            // wraps to 0 while every item is still written.
            EncodeValue(data, (ushort)_listParalChl.Count, false);
            foreach (var item in _listParalChl)
            {
                item.Encode(data);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nListparalchlCount = 0;
            iPos += DecodeValue(data, iPos, ref nListparalchlCount, false);
            // Clearing first means decoding into a reused instance replaces the old channels
            // instead of appending to them.
            _listParalChl.Clear();
            for (int i = 0; i < nListparalchlCount; i++)
            {
                UnitChl item = new UnitChl();
                iPos += item.Decode(data, iPos);
                _listParalChl.Add(item);
            }
            // A negative DecodeTail result is passed back unchanged as the error; otherwise the
            // returned value is the position just past the tail.
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
