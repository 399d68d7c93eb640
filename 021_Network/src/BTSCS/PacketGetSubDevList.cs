/*
 * Builds and reads the sub-device list request, whose body is a single DeviceID byte between the
 * head and the tail. Decode reads that byte back into the same field, so Encode and Decode mirror
 * each other.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for a device's sub-devices (units) (reply 0x8002).
    /// </summary>
    public class PacketGetSubDevList : PacketSendEx
    {
        public const ushort CMD = 0x2;

        private byte _deviceID;
        public byte DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public PacketGetSubDevList()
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
        /// Returns DecodeTail's negative value on failure; otherwise it returns the position past
        /// the tail.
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
