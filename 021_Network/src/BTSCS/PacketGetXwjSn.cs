/*
 * Builds and reads the lower-machine serial request, whose body matches PacketGetVersionInfo: a
 * channel byte, then a uint TestID. Only the command value set in the constructor distinguishes
 * the two requests.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for the lower machines' serial information (reply 0x80C3).
    /// </summary>
    public class PacketGetXwjSn : PacketSendEx
    {
        public const ushort CMD = 0xC3;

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

        public PacketGetXwjSn()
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
        /// Reads the fields in Encode's order straight into the backing fields. If DecodeTail
        /// fails, its negative value is returned, but both fields already hold the decoded values.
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
