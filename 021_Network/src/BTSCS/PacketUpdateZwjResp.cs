/*
 * Acknowledges one transfer-board update step: the step type as a byte and the 16-bit block index
 * follow the head, and the result is exposed as a byte.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to a step of updating a transfer board.
    /// </summary>
    public class PacketUpdateZwjResp : PacketRespEx
    {
        public const ushort CMD = 0x804E;

        /// <summary>
        /// Typed by the request's enum, so a reply can be matched to the step that was sent.
        /// </summary>
        private PacketUpdateZwj.type _updateCmdType;
        public PacketUpdateZwj.type UpdateCmdType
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

        /// <summary>
        /// The result as the upgrade windows take it: a byte (0 = success).
        /// </summary>
        public new byte Result
        {
            // Hides the base Result: only references typed as this class see the byte, while
            // base-typed references still use the inherited Result.
            get { return (byte)_result; }
            set { _result = value; }
        }

        public PacketUpdateZwjResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, (byte)_updateCmdType);
            EncodeValue(data, _packetIndex, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            byte vUpdatecmdtype = 0;
            // Read in Encode's order, type then index; a negative tail result is returned as the
            // error.
            iPos += DecodeValue(data, iPos, ref vUpdatecmdtype);
            _updateCmdType = (PacketUpdateZwj.type)vUpdatecmdtype;
            iPos += DecodeValue(data, iPos, ref _packetIndex, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
