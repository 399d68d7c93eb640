/*
 * Builds each step of a transfer-board program update: after the head come the step type as a
 * byte, the 16-bit block index and count, and the block bytes, then the tail. It matches
 * PacketUpdateXwj without the list of target ids, and Decode reads the same fields in order.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// One step of updating a transfer board's program: request, data blocks, exit (reply 0x804E).
    /// </summary>
    public class PacketUpdateZwj : PacketSendEx
    {
        public const ushort CMD = 0x4E;

        public enum type
        {
            requestUpdate = 0,
            updateData = 1,
            requestExit = 2,
        }

        private type _updateCmdType;
        public type UpdateCmdType
        {
            get { return _updateCmdType; }
            set { _updateCmdType = value; }
        }

        private ushort _packetIndex;
        public ushort PacketIndex
        {
            get { return _packetIndex; }
            set { _packetIndex = value; }
        }

        private ushort _packetCount;
        public ushort PacketCount
        {
            get { return _packetCount; }
            set { _packetCount = value; }
        }

        /// <summary>
        /// Empty by default, so request and exit steps encode with no block.
        /// </summary>
        private byte[] _data = new byte[0];
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public PacketUpdateZwj()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Field order is the wire order; Decode must read type, index, count, then data.
            EncodeValue(data, (byte)_updateCmdType);
            EncodeValue(data, _packetIndex, false);
            EncodeValue(data, _packetCount, false);
            EncodeValue(data, _data, true);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            byte vUpdatecmdtype = 0;
            iPos += DecodeValue(data, iPos, ref vUpdatecmdtype);
            // Any byte is cast to type; values above 2 come out unnamed.
            _updateCmdType = (type)vUpdatecmdtype;
            iPos += DecodeValue(data, iPos, ref _packetIndex, false);
            iPos += DecodeValue(data, iPos, ref _packetCount, false);
            iPos += DecodeValue(data, iPos, ref _data, true);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
