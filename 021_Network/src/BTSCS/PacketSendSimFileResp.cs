/*
 * Reply to one simulation-file part, echoing the CmdType it answers as one byte between head and
 * tail. It reuses PacketSendSimFile.CmdType, so request and reply share one numbering, and Decode
 * returns bytes consumed or DecodeTail's negative code.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to a part of a simulation file.
    /// </summary>
    public class PacketSendSimFileResp : PacketRespEx
    {
        public const ushort CMD = 0x80AD;

        private PacketSendSimFile.CmdType _cmdTypee;
        public PacketSendSimFile.CmdType CmdTypee
        {
            get { return _cmdTypee; }
            set { _cmdTypee = value; }
        }

        public PacketSendSimFileResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The enum is narrowed to a byte, the same width PacketSendSimFile uses for its type.
            EncodeValue(data, (byte)_cmdTypee);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            byte vCmdtypee = 0;
            iPos += DecodeValue(data, iPos, ref vCmdtypee);
            // Cast without a range check, so an unknown byte passes through as an unnamed enum
            // value.
            _cmdTypee = (PacketSendSimFile.CmdType)vCmdtypee;
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
