/*
 * Writes Ver through Fixed with width 64 and reads it into a fresh 64-byte array, so Encode and
 * Decode agree on the field size.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The version of a unit's lower machine (64-byte text).
    /// </summary>
    public class PacketGetXwjVerResp : PacketRespEx
    {
        public const ushort CMD = 0x8085;

        private byte[] _ver = new byte[64];
        public byte[] Ver
        {
            get { return _ver; }
            // Unlike PacketGetSvrVer.SvrVer, this setter stores the caller's array as given, with
            // no copy or resizing. The array's length can therefore differ from 64 until Decode
            // replaces it.
            set { _ver = value; }
        }

        public PacketGetXwjVerResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, Fixed(_ver, 64), false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            _ver = new byte[64];
            iPos += DecodeValue(data, iPos, ref _ver, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
