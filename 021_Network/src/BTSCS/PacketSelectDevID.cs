/*
 * Carries a one-byte device number as the body of the select request: Encode writes the head,
 * DeviceID and the tail, and Decode reads them back in that order.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Selects a device, so the server sends its data (reply 0x8004).
    /// </summary>
    public class PacketSelectDevID : PacketSendEx
    {
        public const ushort CMD = 0x4;

        private byte _deviceID;
        public byte DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public PacketSelectDevID()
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
        /// Returns the offset just past the tail, or DecodeTail's negative value unchanged.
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
