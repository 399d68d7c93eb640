using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A board's answer to CtrlPower.
    /// Fields after the header: [Result byte].
    /// </summary>
    public class CaliXWJCtrlPowerResp : CaliXWJPacket
    {
        public CaliXWJCtrlPowerResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_CtrlPower)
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
