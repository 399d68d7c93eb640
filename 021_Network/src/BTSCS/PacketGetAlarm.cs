using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for the sound and light alarms of a device's channels (reply 0x8077).
    /// </summary>
    public class PacketGetAlarm : PacketSendEx
    {
        public const ushort CMD = 0x77;

        public PacketGetAlarm()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
