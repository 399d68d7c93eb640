/*
 * Carries a pushed device status change: after the head come a 16-bit version and a one-byte
 * status, then the tail. Decode reads them in that order into the fields.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// A device's status changed (pushed): its version and status (1 online).
    /// </summary>
    public class PacketUpdateDevStatusResp : PacketRespEx
    {
        public const ushort CMD = 0x800C;

        private ushort _version;
        public ushort Version
        {
            get { return _version; }
            set { _version = value; }
        }

        private byte _status;
        public byte Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public PacketUpdateDevStatusResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Version goes first and status second; swapping them here without changing Decode
            // would shift every later byte.
            EncodeValue(data, _version, false);
            EncodeValue(data, _status);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _version, false);
            // A negative tail result is the error return; otherwise the end position is returned.
            iPos += DecodeValue(data, iPos, ref _status);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
