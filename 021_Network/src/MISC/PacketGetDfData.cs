/*
 * Builds and parses the request for a channel's records. After the head come the channel ID, test
 * ID, start position and aux ID, each written and read in the same order with the same flag.
 * Decode adds up the byte counts DecodeValue returns to reach the tail.
 */
using System.Collections.Generic;

namespace MISC
{
    /// <summary>
    /// Asks for a channel's records from a sequence number on (extended command 0x45, reply
    /// 0x8045): the main channel with aux ID 0, else the aux channel of that ID.
    /// </summary>
    public class PacketGetDfData : Packet
    {
        public const ushort CMD = 0x45;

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

        private uint _startPos;
        public uint StartPos
        {
            get { return _startPos; }
            set { _startPos = value; }
        }

        private byte _auxID;
        public byte AuxID
        {
            get { return _auxID; }
            set { _auxID = value; }
        }

        public PacketGetDfData()
            : base(CMD)
        {
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _chlID);
            // Both uint fields take the false flag in Encode and in Decode. Changing one side
            // alone shifts every later field.
            EncodeValue(data, _testID, false);
            EncodeValue(data, _startPos, false);
            EncodeValue(data, _auxID);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _chlID);
            iPos += DecodeValue(data, iPos, ref _testID, false);
            iPos += DecodeValue(data, iPos, ref _startPos, false);
            iPos += DecodeValue(data, iPos, ref _auxID);
            int iRet = DecodeTail(data, iPos);
            // A negative DecodeTail result is passed back unchanged as the failure. Otherwise the
            // result is the total length parsed.
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
