/*
 * Carries a range's discharge-current limits and precision, laid out like the charge reply. The
 * body is one result byte, two 4-byte signed integers and one precision byte, 10 bytes in all.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The discharge-current limits and precision of a range.
    /// Fields after the header: [Result byte] [maxLimit int] [minLimit int] [precision byte].
    /// </summary>
    public class CaliXWJGetDisChgCurrBaseInfoResp : CaliXWJPacket
    {
        public CaliXWJGetDisChgCurrBaseInfoResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetDisChgCurrBaseInfo)
        {
        }

        public byte Result;

        public int maxLimit;

        public int minLimit;

        public byte precision;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeDecodeBase.EncodeValue(data, maxLimit);
            EncodeDecodeBase.EncodeValue(data, minLimit);
            EncodeDecodeBase.EncodeValue(data, precision);
        }

        /// <summary>
        /// Reads the fields in the order EncodeBody writes them. Swapping the two limits in either
        /// method would silently exchange maximum and minimum.
        /// </summary>
        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            maxLimit = EncodeDecodeBase.DecodeInt32(data, ref index);
            minLimit = EncodeDecodeBase.DecodeInt32(data, ref index);
            precision = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
