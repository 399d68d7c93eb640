/*
 * Carries an auxiliary channel's result, voltage and temperature, which EncodeBody and DecodeBody
 * write and read in the same field order.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// An auxiliary channel's voltage (display units) and temperature.
    /// Fields after the header: [Result byte] [VolValue int] [TempValue int].
    /// </summary>
    public class CaliXWJGetAucChannelValueResp : CaliXWJPacket
    {
        public CaliXWJGetAucChannelValueResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetAucChannelValue)
        {
        }

        public byte Result;

        /// <summary>
        /// Held as an integer in display units; no scaling to volts happens here.
        /// </summary>
        public int VolValue;

        public int TempValue;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeDecodeBase.EncodeValue(data, VolValue);
            EncodeDecodeBase.EncodeValue(data, TempValue);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            // Both values are read as 32-bit integers after the result byte, which matches the
            // order EncodeBody writes them in.
            VolValue = EncodeDecodeBase.DecodeInt32(data, ref index);
            TempValue = EncodeDecodeBase.DecodeInt32(data, ref index);
        }
    }
}
