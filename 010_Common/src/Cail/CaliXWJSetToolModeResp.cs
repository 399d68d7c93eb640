using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The tool's answer to SetToolMode.
    /// Fields after the header: [Result byte].
    /// </summary>
    public class CaliXWJSetToolModeResp : CaliXWJPacket
    {
        public CaliXWJSetToolModeResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetToolMode)
        {
        }

        public byte Result;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
