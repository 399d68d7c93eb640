/*
 * Reply to a group and user change; its body is only the head and tail, and it hides the inherited
 * Result with a byte view of _result.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to adding, changing or deleting groups and users.
    /// </summary>
    public class PacketSetPopedomResp : PacketRespEx
    {
        public const ushort CMD = 0x8073;
        /// <summary>
        /// Because this uses new rather than override, the byte form is seen only through a
        /// reference typed as PacketSetPopedomResp; through the base type the base Result is used.
        /// </summary>
        public new byte Result { get { return (byte)_result; } set { _result = value; } }

        public PacketSetPopedomResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
