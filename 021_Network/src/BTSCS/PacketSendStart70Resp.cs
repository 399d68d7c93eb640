/*
 * Reply to the start (70) request: a one-byte ChannelID followed by the guid, between head and
 * tail. Decode returns the bytes read, or DecodeTail's negative result.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to a start (70).
    /// </summary>
    public class PacketSendStart70Resp : PacketRespEx
    {
        public const ushort CMD = 0x806F;

        private byte _channelID;
        public byte ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        public PacketSendStart70Resp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // ChannelID here is a single byte and comes before the guid, whereas the request sends
            // a ulong after it; both methods keep channel-then-guid order.
            EncodeValue(data, _channelID);
            EncodeValue(data, _guid, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _channelID);
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
