/*
 * Request 0x71 whose body holds two bytes, DeviceID then SubDevID, written and read in that order
 * between the head and tail. Decode returns the end offset, or DecodeTail's negative result.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for the ranges of a unit's channels (reply 0x8071).
    /// </summary>
    public class PacketGetChlInfo70 : PacketSendEx
    {
        public const ushort CMD = 0x71;

        private byte _deviceID;
        public byte DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        private byte _subDevID;
        public byte SubDevID
        {
            get { return _subDevID; }
            set { _subDevID = value; }
        }

        public PacketGetChlInfo70()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Both IDs are single bytes, so each must be between 0 and 255.
            EncodeValue(data, _deviceID);
            EncodeValue(data, _subDevID);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            // This order must match Encode, because the two bytes carry no tags and are told apart
            // only by position.
            iPos += DecodeValue(data, iPos, ref _deviceID);
            iPos += DecodeValue(data, iPos, ref _subDevID);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
