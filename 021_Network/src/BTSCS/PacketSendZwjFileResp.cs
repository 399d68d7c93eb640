/*
 * Encodes and decodes the reply to a file piece, which carries only the piece's CmdType as one
 * byte between the header and the tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to a part of a lower machine file.
    /// </summary>
    public class PacketSendZwjFileResp : PacketRespEx
    {
        public const ushort CMD = 0x80C1;

        /// <summary>
        /// Uses the request's CmdType enum, so a reply can be compared directly with the piece it
        /// answers.
        /// </summary>
        private PacketSendZwjFile.CmdType _cmdTypee;
        public PacketSendZwjFile.CmdType CmdTypee
        {
            get { return _cmdTypee; }
            set { _cmdTypee = value; }
        }

        public PacketSendZwjFileResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, (byte)_cmdTypee);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            byte vCmdtypee = 0;
            iPos += DecodeValue(data, iPos, ref vCmdtypee);
            // Cast without a range check, so a byte matching no member is kept as its number.
            _cmdTypee = (PacketSendZwjFile.CmdType)vCmdtypee;
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
