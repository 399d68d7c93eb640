/*
 * Builds and reads the version request. After the head comes a channel byte and then a uint
 * TestID, in that order on both sides.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for the versions of a device, or of the one that ran a test (reply 0x80B4).
    /// </summary>
    public class PacketGetVersionInfo : PacketSendEx
    {
        public const ushort CMD = 0xB4;

        private byte _chlID;
        public byte ChlID
        {
            get { return _chlID; }
            set { _chlID = value; }
        }

        private uint _testID;
        public uint TestID
        {
            get { return _testID; }
            set { _testID = value; }
        }

        public PacketGetVersionInfo()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _chlID);
            EncodeValue(data, _testID, false);
            EncodeTail(data);
        }

        /// <summary>
        /// Fills _chlID and _testID directly by ref before the tail is checked. If DecodeTail
        /// fails, its negative value is returned, but both fields have already been overwritten.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _chlID);
            iPos += DecodeValue(data, iPos, ref _testID, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
