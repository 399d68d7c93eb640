using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A board's answer to SetCaliData.
    /// Fields after the header: [Result byte].
    /// </summary>
    public class CaliXWJSetCaliDataResp : CaliXWJPacket
    {
        public CaliXWJSetCaliDataResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetCaliData)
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
