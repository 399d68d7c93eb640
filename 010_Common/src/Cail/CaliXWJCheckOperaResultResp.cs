using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The result of the board's last operation.
    /// Fields after the header: [Result byte].
    /// </summary>
    public class CaliXWJCheckOperaResultResp : CaliXWJPacket
    {
        public CaliXWJCheckOperaResultResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_CheckOperaResult)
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
