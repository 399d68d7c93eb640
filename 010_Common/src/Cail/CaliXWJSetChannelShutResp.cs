/*
 * Carries a board's one-byte result for SetChannelShut. The request has no body of its own, so
 * only the reply adds a field after the header.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A board's answer to SetChannelShut.
    /// Fields after the header: [Result byte].
    /// </summary>
    public class CaliXWJSetChannelShutResp : CaliXWJPacket
    {
        public CaliXWJSetChannelShutResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetChannelShut)
        {
        }

        public byte Result;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
        }

        /// <summary>
        /// The other 124 bytes of the 128-byte message are ignored here.
        /// </summary>
        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
