/*
 * Holds the one-byte result a board returns for SetVoltMaxMinLimit, under the same packet type as
 * that request; the body written and read is only this byte.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A board's answer to SetVoltMaxMinLimit.
    /// Fields after the header: [Result byte].
    /// </summary>
    public class CaliXWJSetVoltMaxMinLimitResp : CaliXWJPacket
    {
        public CaliXWJSetVoltMaxMinLimitResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetVoltMaxMinLimit)
        {
        }

        public byte Result;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            // Index is passed by ref, so the read position past Result reaches the caller.
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
