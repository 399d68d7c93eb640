/*
 * Empty reply to the light request; its command is the request's 0x4A with 0x8000 set, and Encode
 * and Decode handle only the head and tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to lighting channels (76).
    /// </summary>
    public class PacketLightResp : PacketRespEx
    {
        public const ushort CMD = 0x804A;

        public PacketLightResp()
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
