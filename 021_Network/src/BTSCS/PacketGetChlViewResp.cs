/*
 * Reply 0x8059 whose body is one byte array, ChlView, placed between the head and tail. Encode and
 * Decode both pass the same true flag to the byte-array overloads, so the two sides agree on how
 * the array is framed.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// A device's channel view: one byte per channel, 8 per unit.
    /// </summary>
    public class PacketGetChlViewResp : PacketRespEx
    {
        public const ushort CMD = 0x8059;

        /// <summary>
        /// This starts as an empty array rather than null, so encoding a new reply does not pass
        /// null to EncodeValue.
        /// </summary>
        private byte[] _chlView = new byte[0];
        public byte[] ChlView
        {
            get { return _chlView; }
            set { _chlView = value; }
        }

        public PacketGetChlViewResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _chlView, true);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            // The array is passed by ref, so after this call the field holds whatever array
            // DecodeValue produced rather than the earlier contents.
            iPos += DecodeValue(data, iPos, ref _chlView, true);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
