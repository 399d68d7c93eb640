/*
 * Carries a channel's voltage-and-current reply: a result byte and two signed 32-bit values, which
 * EncodeBody writes and DecodeBody reads in the same order.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A channel's voltage and current (display units).
    /// Fields after the header: [Result byte] [VolValue int] [CurrValue int].
    /// </summary>
    public class CaliXWJGetVoltCurrResp : CaliXWJPacket
    {
        public CaliXWJGetVoltCurrResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetVoltCurr)
        {
        }

        public byte Result;

        public int VolValue;

        public int CurrValue;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeDecodeBase.EncodeValue(data, VolValue);
            EncodeDecodeBase.EncodeValue(data, CurrValue);
        }

        /// <summary>
        /// Reads 9 body bytes starting at offset 3. Result is not checked, so VolValue and
        /// CurrValue are set even when it reports a failure.
        /// </summary>
        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            VolValue = EncodeDecodeBase.DecodeInt32(data, ref index);
            CurrValue = EncodeDecodeBase.DecodeInt32(data, ref index);
        }
    }
}
