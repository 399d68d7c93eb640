/*
 * Carries a new device ID as a single byte between the header and the tail, and reads it back from
 * the same place.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Gives a device a new ID (reply 0x8052).
    /// </summary>
    public class PacketSetDevID : PacketSendEx
    {
        public const ushort CMD = 0x52;

        private byte _newDevID;
        public byte NewDevID
        {
            get { return _newDevID; }
            set { _newDevID = value; }
        }

        public PacketSetDevID()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The ID goes out as one byte, so it ranges from 0 to 255.
            EncodeValue(data, _newDevID);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _newDevID);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
