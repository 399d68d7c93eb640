/*
 * The stop reply carries the same single 64-bit channel field as the request, between head and
 * tail. It therefore encodes and decodes exactly like PacketStop, but under its own command.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to a stop.
    /// </summary>
    public class PacketStopResp : PacketRespEx
    {
        public const ushort CMD = 0x800A;

        private ulong _channelID;
        public ulong ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        public PacketStopResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _channelID, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            // The mask is read at the same position Encode writes it; a negative tail result is
            // returned instead of a position.
            iPos += DecodeValue(data, iPos, ref _channelID, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
