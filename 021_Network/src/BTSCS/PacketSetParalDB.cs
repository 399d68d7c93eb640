/*
 * Sends a parallel map to be stored, with the same layout as PacketSetParal but no guid: main unit
 * byte, main channel byte, a ushort count and that many UnitChl entries, between the header and
 * the tail. Decode reads the fields in that order and rebuilds ListParalChl from the count.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Stores a parallel map: main unit and channel, and the channels joined to it (reply 0x8086).
    /// </summary>
    public class PacketSetParalDB : PacketSendEx
    {
        public const ushort CMD = 0x86;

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

        private List<UnitChl> _listParalChl = new List<UnitChl>();
        public List<UnitChl> ListParalChl
        {
            get { return _listParalChl; }
            set { _listParalChl = value; }
        }

        public PacketSetParalDB()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The main unit and main channel come right after the header here, since there is no
            // guid.
            EncodeValue(data, _paralMainUnit);
            EncodeValue(data, _paralMainChl);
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
            iPos += DecodeValue(data, iPos, ref _paralMainUnit);
            iPos += DecodeValue(data, iPos, ref _paralMainChl);
            ushort nListparalchlCount = 0;
            // Decode reads this count to know how many UnitChl entries follow; each entry's Decode
            // result moves the cursor past it.
            iPos += DecodeValue(data, iPos, ref nListparalchlCount, false);
            // Clearing first makes the list hold only the channels of the current buffer.
            _listParalChl.Clear();
            for (int i = 0; i < nListparalchlCount; i++)
            {
                UnitChl item = new UnitChl();
                iPos += item.Decode(data, iPos);
                _listParalChl.Add(item);
            }
            // A negative tail result is passed back unchanged; otherwise the returned value is the
            // offset past the tail.
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
