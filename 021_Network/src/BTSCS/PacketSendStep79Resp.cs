/*
 * Acknowledges one step (79) block with a one-byte ChannelID and a ushort Index, laid out exactly
 * like the 76 and 78 replies. Encode and Decode keep channel-then-index order between head and
 * tail; Decode returns the total bytes read, or DecodeTail's negative result.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to one block of steps (79).
    /// </summary>
    public class PacketSendStep79Resp : PacketRespEx
    {
        /// <summary>
        /// Reply code 0x80A4, set into _cmdEx by the constructor.
        /// </summary>
        public const ushort CMD = 0x80A4;

        private byte _channelID;
        public byte ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        private ushort _index;
        public ushort Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public PacketSendStep79Resp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _channelID);
            EncodeValue(data, _index, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _channelID);
            // Index is read after ChannelID with the same flag Encode uses; swapping the two reads
            // would misplace both values.
            iPos += DecodeValue(data, iPos, ref _index, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
