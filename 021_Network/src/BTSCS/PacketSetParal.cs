/*
 * Sends a parallel grouping for a start: guid, the main unit and main channel bytes, then a ushort
 * count and the joined channels as UnitChl entries, between the header and the tail. Decode reads
 * the same order and rebuilds ListParalChl from the count. Its layout differs from
 * PacketSetParalDB only by the guid right after the header.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The parallel map of a start: main unit and channel, and the channels joined to it (reply 0x8087).
    /// </summary>
    public class PacketSetParal : PacketSendEx
    {
        public const ushort CMD = 0x87;

        private byte _paralMainUnit;
        public byte ParalMainUnit
        {
            get { return _paralMainUnit; }
            set { _paralMainUnit = value; }
        }

        private byte _paralMainChl;
        public byte ParalMainChl
        {
            get { return _paralMainChl; }
            set { _paralMainChl = value; }
        }

        /// <summary>
        /// Sent as a ushort count followed by each UnitChl, so at most 65535 joined channels fit in
        /// one packet.
        /// </summary>
        private List<UnitChl> _listParalChl = new List<UnitChl>();
        public List<UnitChl> ListParalChl
        {
            get { return _listParalChl; }
            set { _listParalChl = value; }
        }

        public PacketSetParal()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            EncodeValue(data, _paralMainUnit);
            EncodeValue(data, _paralMainChl);
            // The count sits after the two main bytes; Decode reads it at the same point to know
            // how many UnitChl entries follow.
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
            _guid = new byte[16];
            // A fresh 16-byte array is made before the guid is read, replacing any guid from an
            // earlier decode.
            iPos += DecodeValue(data, iPos, ref _guid, false);
            iPos += DecodeValue(data, iPos, ref _paralMainUnit);
            iPos += DecodeValue(data, iPos, ref _paralMainChl);
            ushort nListparalchlCount = 0;
            iPos += DecodeValue(data, iPos, ref nListparalchlCount, false);
            // Cleared first, so a reused packet holds only the channels of the current buffer.
            _listParalChl.Clear();
            for (int i = 0; i < nListparalchlCount; i++)
            {
                UnitChl item = new UnitChl();
                iPos += item.Decode(data, iPos);
                _listParalChl.Add(item);
            }
            // A negative tail result is returned unchanged; otherwise the offset past the tail is
            // returned.
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
