/*
 * Serial-number reply whose body is one 32-byte field between head and tail: Encode passes SN
 * through Fixed with length 32, and Decode reads into a fresh 32-byte buffer.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// A transfer board's serial number (32-byte text).
    /// </summary>
    public class PacketGetZwjSnResp : PacketRespEx
    {
        public const ushort CMD = 0x8010;

        private byte[] _sN = new byte[32];
        public byte[] SN
        {
            get { return _sN; }
            set { _sN = value; }
        }

        public PacketGetZwjSnResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, Fixed(_sN, 32), false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            // A new buffer on each call keeps an array that a caller took from an earlier Decode
            // from being written into, and restores the 32-byte length even if SN was set to
            // another size.
            _sN = new byte[32];
            iPos += DecodeValue(data, iPos, ref _sN, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
