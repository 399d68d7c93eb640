/*
 * The body is a single DeviceID byte between head and tail, the same layout as the request with
 * command 0x4, so both packets encode and decode it the same way.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to selecting a device.
    /// </summary>
    public class PacketSelectDevIDResp : PacketRespEx
    {
        public const ushort CMD = 0x8004;

        private byte _deviceID;
        public byte DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public PacketSelectDevIDResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _deviceID);
            EncodeTail(data);
        }

        /// <summary>
        /// Reads DeviceID right after the header. It returns a negative DecodeTail result as is,
        /// and otherwise the offset past the tail.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _deviceID);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
