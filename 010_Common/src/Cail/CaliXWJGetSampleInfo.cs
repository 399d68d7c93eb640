using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Asks for a channel's sampled voltage and current in a sample kind.
    /// Fields after the header: [SampleType byte].
    /// </summary>
    public class CaliXWJGetSampleInfo : CaliXWJPacket
    {
        public CaliXWJGetSampleInfo()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetSampleInfo)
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
