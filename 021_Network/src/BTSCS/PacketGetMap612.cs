/*
 * Builds and reads the channel-map request, whose body is empty. Only the command value set in the
 * constructor tells it apart from PacketGetParal or PacketGetIP.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for a device's channel map (reply 0x8062).
    /// </summary>
    public class PacketGetMap612 : PacketSendEx
    {
        public const ushort CMD = 0x62;

        public PacketGetMap612()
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
