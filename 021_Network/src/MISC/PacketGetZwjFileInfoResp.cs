/*
 * Carries the one-byte answer to a file lookup between head and tail. Encode and Decode handle
 * only that byte.
 */
using System.Collections.Generic;

namespace MISC
{
    /// <summary>
    /// Whether the server has the file asked for (OPERATE_OK) or not.
    /// </summary>
    public class PacketGetZwjFileInfoResp : Packet
    {
        public enum ResultType : byte
        {
            OPERATE_OK = 0,
            OPERATE_FAILED = 1,
        }

        /// <summary>
        /// Held as a byte, not a ResultType, so compare it with (byte)ResultType.OPERATE_OK. Other
        /// values pass through unchanged.
        /// </summary>
        private byte _result;
        public byte Result
        {
            get { return _result; }
            set { _result = value; }
        }

        public PacketGetZwjFileInfoResp()
            : base((ushort)Common.Command.GET_GUIDFILE_INFO_RESP)
        {
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _result);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _result);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            return iPos + iRet;
        }
    }
}
