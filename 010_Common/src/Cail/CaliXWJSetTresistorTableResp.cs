using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A board's answer to a thermistor table package.
    /// Fields after the header: [Result byte].
    /// </summary>
    public class CaliXWJSetTresistorTableResp : CaliXWJPacket
    {
        public CaliXWJSetTresistorTableResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetTresistorTable)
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
