using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Asks for a channel's voltage and current in a sample kind.
    /// Fields after the header: [SampleType byte].
    /// </summary>
    public class CaliXWJGetVoltCurr : CaliXWJPacket
    {
        public CaliXWJGetVoltCurr()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetVoltCurr)
        {
        }

        public byte SampleType;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, SampleType);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            SampleType = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
