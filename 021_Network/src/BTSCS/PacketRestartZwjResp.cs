/*
 * Empty acknowledgement of a restart; its command is the request's 0x91 with 0x8000 set. Encode
 * writes only the head and tail, and Decode returns the position after them or the tail's negative
 * result.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to restarting a device's lower machine.
    /// </summary>
    public class PacketRestartZwjResp : PacketRespEx
    {
        public const ushort CMD = 0x8091;

        public PacketRestartZwjResp()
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
