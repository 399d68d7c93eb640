/*
 * Bodiless restart request: only the head and tail are written, and Decode returns the position
 * after the tail or the negative value DecodeTail reports.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Restarts a device's lower machine (reply 0x8091).
    /// </summary>
    public class PacketRestartZwj : PacketSendEx
    {
        public const ushort CMD = 0x91;

        public PacketRestartZwj()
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
