/*
 * Builds each step of a lower-machine program update. The body lists the target ids as a ushort
 * count followed by one byte per id. Then come the step type as a byte, the block index and block
 * count as 16-bit values, and the block bytes, all between head and tail. The same class serves
 * the request, data and exit steps; only UpdateCmdType, the indexes and Data change. Decode reads
 * the fields in the same order and rebuilds the id list.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// One step of updating a lower machine's program: request, data blocks, exit (reply 0x8096).
    /// </summary>
    public class PacketUpdateXwj : PacketSendEx
    {
        public const ushort CMD = 0x96;

        public enum type
        {
            requestUpdate = 0,
            updateData = 1,
            requestEixt = 2,
        }

        /// <summary>
        /// The lower machines to update.
        /// </summary>
        private List<byte> _xwjID = new List<byte>();
        public List<byte> XwjID
        {
            get { return _xwjID; }
            set { _xwjID = value; }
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
        /// Empty by default, so a step that carries no block still encodes.
        /// </summary>
        private byte[] _data = new byte[0];
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public PacketUpdateXwj()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The id bytes follow the count directly, with no separator, so the count must match
            // the number of ids written.
            EncodeValue(data, (ushort)_xwjID.Count, false);
            foreach (var item in _xwjID)
            {
                EncodeValue(data, item);
            }
            EncodeValue(data, (byte)_updateCmdType);
            EncodeValue(data, _packetIndex, false);
            EncodeValue(data, _packetCount, false);
            EncodeValue(data, _data, true);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nXwjidCount = 0;
            iPos += DecodeValue(data, iPos, ref nXwjidCount, false);
            // Cleared before reading so a reused packet holds only the ids in this message.
            _xwjID.Clear();
            for (int i = 0; i < nXwjidCount; i++)
            {
                byte item = 0;
                iPos += DecodeValue(data, iPos, ref item);
                _xwjID.Add(item);
            }
            byte vUpdatecmdtype = 0;
            iPos += DecodeValue(data, iPos, ref vUpdatecmdtype);
            // Any byte is cast to type; values above 2 come out unnamed.
            _updateCmdType = (type)vUpdatecmdtype;
            iPos += DecodeValue(data, iPos, ref _packetIndex, false);
            iPos += DecodeValue(data, iPos, ref _packetCount, false);
            // Data is replaced by whatever DecodeValue yields for the block.
            iPos += DecodeValue(data, iPos, ref _data, true);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
