/*
 * Puts a range's voltage limits into a packet body and reads them back. rangeIndex and setOrNot
 * take one byte each, then maxLimit and minLimit take four bytes each, ten bytes that EncodeBody
 * and DecodeBody handle in the same order.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Sets (setOrNot) the voltage limits of a range.
    /// Fields after the header: [rangeIndex byte] [setOrNot byte] [maxLimit int] [minLimit int].
    /// </summary>
    public class CaliXWJSetVoltMaxMinLimit : CaliXWJPacket
    {
        public CaliXWJSetVoltMaxMinLimit()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetVoltMaxMinLimit)
        {
        }

        public byte rangeIndex;

        public byte setOrNot;

        /// <summary>
        /// Both limits are signed 32-bit values, so a limit below zero is kept through encoding and
        /// decoding.
        /// </summary>
        public int maxLimit;

        public int minLimit;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, rangeIndex);
            EncodeDecodeBase.EncodeValue(data, setOrNot);
            EncodeDecodeBase.EncodeValue(data, maxLimit);
            EncodeDecodeBase.EncodeValue(data, minLimit);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            rangeIndex = EncodeDecodeBase.DecodeByte(data, ref index);
            setOrNot = EncodeDecodeBase.DecodeByte(data, ref index);
            maxLimit = EncodeDecodeBase.DecodeInt32(data, ref index);
            minLimit = EncodeDecodeBase.DecodeInt32(data, ref index);
        }
    }
}
