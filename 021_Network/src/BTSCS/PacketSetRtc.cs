/*
 * Sends a clock setting whose body is one 64-bit time between head and tail; a newly built packet
 * is already stamped with the current time.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Sets a device's clock to the sender's local time, seconds since 1970 (reply 0x80BC).
    /// </summary>
    public class PacketSetRtc : PacketSendEx
    {
        public const ushort CMD = 0xBC;

        private long _time;
        public long Time
        {
            get { return _time; }
            set { _time = value; }
        }

        public PacketSetRtc()
        {
            _cmdEx = CMD;
            // Uses local DateTime.Now, not UTC, and drops the fraction: 1970-01-02 00:00:30.7
            // local gives 86430. Set Time afterwards to send a different value.
            _time = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _time, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _time, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
