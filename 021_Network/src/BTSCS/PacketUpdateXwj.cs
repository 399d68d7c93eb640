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

        private byte _xwjID;
        public byte XwjID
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
            EncodeValue(data, _xwjID);
            EncodeValue(data, (byte)_updateCmdType);
            EncodeValue(data, _packetIndex, false);
            EncodeValue(data, _packetCount, false);
            EncodeValue(data, _data, true);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _xwjID);
            byte vUpdatecmdtype = 0;
            iPos += DecodeValue(data, iPos, ref vUpdatecmdtype);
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
