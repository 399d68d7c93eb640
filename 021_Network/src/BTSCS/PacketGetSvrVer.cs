/*
 * Carries the server version as a 16-bit number plus a text buffer, and both the setter and Decode
 * keep that buffer at SVR_VER_SIZE bytes.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The server's version (extended command 0x81), sent after the login reply: the version
    /// number and the version text in a fixed 64-byte field, e.g. "1.8.9.6 (2020.09.16)".
    /// </summary>
    public class PacketGetSvrVer : PacketRespEx
    {
        public const ushort CMD_GET_SVR_VER = 0x81;
        public const int SVR_VER_SIZE = 64;

        private ushort _version;
        public ushort Version
        {
            get { return _version; }
            set { _version = value; }
        }

        private byte[] _svrVer = new byte[SVR_VER_SIZE];
        public byte[] SvrVer
        {
            get { return _svrVer; }
            // Always allocates a fresh 64-byte array and copies at most 64 bytes into it. A null
            // value leaves all zeros; a 10-byte value fills bytes 0–9 and leaves 10–63 zero; a
            // 100-byte value keeps only its first 64. The caller's array itself is never stored.
            set
            {
                _svrVer = new byte[SVR_VER_SIZE];
                if (value != null)
                {
                    Array.Copy(value, _svrVer, Math.Min(value.Length, SVR_VER_SIZE));
                }
            }
        }

        public PacketGetSvrVer()
        {
            _cmdEx = CMD_GET_SVR_VER;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _version, false);
            EncodeValue(data, _svrVer, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _version, false);
            // Gives DecodeValue a fresh SVR_VER_SIZE array by ref, so the field's starting size
            // never depends on what the setter or a previous decode left.
            _svrVer = new byte[SVR_VER_SIZE];
            iPos += DecodeValue(data, iPos, ref _svrVer, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
