using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for the combined (virtual) devices built on one device type (reply 0x8067).
    /// </summary>
    public class PacketGetAllCombDev : PacketSendEx
    {
        public const ushort CMD = 0x67;

        public PacketGetAllCombDev()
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
