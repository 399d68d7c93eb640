/*
 * Sends alarm settings for a list of channels: a ushort count, then each AlarmChl encoding itself,
 * between the header and the tail. Decode rebuilds the list from that count and adds each
 * AlarmChl's Decode result to its cursor.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Sets the sound and light alarm of channels (reply 0x8078).
    /// </summary>
    public class PacketSetAlarm : PacketSendEx
    {
        public const ushort CMD = 0x78;

        /// <summary>
        /// Its length is sent as a ushort, so at most 65535 channels fit in one packet.
        /// </summary>
        private List<AlarmChl> _listChl = new List<AlarmChl>();
        public List<AlarmChl> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public PacketSetAlarm()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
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
            // Cleared before filling, so a reused packet holds only the channels of the current
            // buffer.
            _listChl.Clear();
            for (int i = 0; i < nListchlCount; i++)
            {
                AlarmChl item = new AlarmChl();
                iPos += item.Decode(data, iPos);
                _listChl.Add(item);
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
