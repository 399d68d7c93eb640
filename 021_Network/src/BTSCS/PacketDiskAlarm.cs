/*
 * Packet 0x9B, derived from PacketRespEx, whose body is two uint values, current space then alarm
 * space. Encode and Decode handle them in the same fixed order between the head and tail. Decode
 * returns the end offset, or DecodeTail's negative result.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The server's disk is nearly full (pushed): free and alarm space in MB.
    /// </summary>
    public class PacketDiskAlarm : PacketRespEx
    {
        public const ushort CMD = 0x9B;

        private uint _currSpace;
        public uint CurrSpace
        {
            get { return _currSpace; }
            set { _currSpace = value; }
        }

        private uint _alarmSpace;
        public uint AlarmSpace
        {
            get { return _alarmSpace; }
            set { _alarmSpace = value; }
        }

        public PacketDiskAlarm()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Both values are unsigned 32-bit, so neither can be negative.
            EncodeValue(data, _currSpace, false);
            EncodeValue(data, _alarmSpace, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            // The order here must match Encode: swapping these two lines would put the alarm value
            // into CurrSpace.
            iPos += DecodeValue(data, iPos, ref _currSpace, false);
            iPos += DecodeValue(data, iPos, ref _alarmSpace, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
