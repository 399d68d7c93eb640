/*
 * Acknowledges one lower-machine update step: after the head come the machine id, the step type as
 * a byte and the 16-bit block index, then the tail. The request carries a list of ids, but each
 * reply names a single machine.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to a step of updating a lower machine.
    /// </summary>
    public class PacketUpdateXwjResp : PacketRespEx
    {
        public const ushort CMD = 0x8096;

        private byte _xwjID;
        public byte XwjID
        {
            get { return _xwjID; }
            set { _xwjID = value; }
        }

        /// <summary>
        /// Reuses the request's enum, so the step in a reply compares directly with the step that
        /// was sent.
        /// </summary>
        private PacketUpdateXwj.type _updateCmdType;
        public PacketUpdateXwj.type UpdateCmdType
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

        public PacketUpdateXwjResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _xwjID);
            EncodeValue(data, (byte)_updateCmdType);
            EncodeValue(data, _packetIndex, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _xwjID);
            byte vUpdatecmdtype = 0;
            iPos += DecodeValue(data, iPos, ref vUpdatecmdtype);
            _updateCmdType = (PacketUpdateXwj.type)vUpdatecmdtype;
            // The block index follows the type, as in Encode; a negative tail result is returned
            // as the error.
            iPos += DecodeValue(data, iPos, ref _packetIndex, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
