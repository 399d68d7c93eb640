/*
 * Reply 0x8077 listing AlarmChl entries. Encode writes the head, a ushort count, each entry
 * through AlarmChl.Encode, then the tail. Decode reads the count, rebuilds that many entries into
 * the cleared list, then reads the tail. It returns the end offset, or DecodeTail's negative
 * value.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The sound and light alarms of a device's channels.
    /// </summary>
    public class PacketGetAlarmResp : PacketRespEx
    {
        public const ushort CMD = 0x8077;

        private List<AlarmChl> _listChl = new List<AlarmChl>();
        public List<AlarmChl> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public PacketGetAlarmResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The cast to ushort limits the list to 65535 entries.
            EncodeValue(data, (ushort)_listChl.Count, false);
            foreach (var item in _listChl)
            {
                item.Encode(data);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nListchlCount = 0;
            iPos += DecodeValue(data, iPos, ref nListchlCount, false);
            _listChl.Clear();
            for (int i = 0; i < nListchlCount; i++)
            {
                AlarmChl item = new AlarmChl();
                // AlarmChl.Decode returns the bytes it read, which places iPos at the next entry
                // or at the tail.
                iPos += item.Decode(data, iPos);
                _listChl.Add(item);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
