/*
 * Maps a board's reply to a get or set of its eight offsets to and from the byte list that follows
 * the packet header. EncodeBody appends the fields in the order of the summary, and DecodeBody
 * reads them back in that same order from index, moving index past each value. The two methods
 * must change together, or every later field is misread. The body is 18 bytes: two single bytes
 * and eight 16-bit offsets.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The eight auxiliary temperature (or pressure) offsets of a board, as read or set.
    /// Fields after the header: [Result byte] [CmdType cmdtype] [tempOffset1 short] [tempOffset2 short] [tempOffset3 short] [tempOffset4 short] [tempOffset5 short] [tempOffset6 short] [tempOffset7 short] [tempOffset8 short].
    /// </summary>
    public class CaliXWJPresureOrTempSetResp : CaliXWJPacket
    {
        public CaliXWJPresureOrTempSetResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_PresureOrTempSet)
        {
        }

        /// <summary>
        /// Status byte of the reply. It is kept as the raw byte and is not checked here.
        /// </summary>
        public byte Result;

        /// <summary>
        /// Sent as one byte. The enum is cast to byte on encode and cast back from one byte on
        /// decode.
        /// </summary>
        public CailEnum.GetOrSetPresureOrTemp CmdType;

        public short tempOffset1;

        public short tempOffset2;

        public short tempOffset3;

        public short tempOffset4;

        public short tempOffset5;

        public short tempOffset6;

        public short tempOffset7;

        public short tempOffset8;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeDecodeBase.EncodeValue(data, (byte)CmdType);
            EncodeDecodeBase.EncodeValue(data, tempOffset1);
            EncodeDecodeBase.EncodeValue(data, tempOffset2);
            EncodeDecodeBase.EncodeValue(data, tempOffset3);
            EncodeDecodeBase.EncodeValue(data, tempOffset4);
            EncodeDecodeBase.EncodeValue(data, tempOffset5);
            EncodeDecodeBase.EncodeValue(data, tempOffset6);
            EncodeDecodeBase.EncodeValue(data, tempOffset7);
            EncodeDecodeBase.EncodeValue(data, tempOffset8);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            CmdType = (CailEnum.GetOrSetPresureOrTemp)EncodeDecodeBase.DecodeByte(data, ref index);
            // Each offset is read as an unsigned 16-bit value and cast to short. In the default
            // unchecked context this reinterprets the bits, so 65535 comes back as -1 and 32768 as
            // -32768, and negative offsets survive the round trip.
            tempOffset1 = (short)EncodeDecodeBase.DecodeUInt16(data, ref index);
            tempOffset2 = (short)EncodeDecodeBase.DecodeUInt16(data, ref index);
            tempOffset3 = (short)EncodeDecodeBase.DecodeUInt16(data, ref index);
            tempOffset4 = (short)EncodeDecodeBase.DecodeUInt16(data, ref index);
            tempOffset5 = (short)EncodeDecodeBase.DecodeUInt16(data, ref index);
            tempOffset6 = (short)EncodeDecodeBase.DecodeUInt16(data, ref index);
            tempOffset7 = (short)EncodeDecodeBase.DecodeUInt16(data, ref index);
            tempOffset8 = (short)EncodeDecodeBase.DecodeUInt16(data, ref index);
        }
    }
}
