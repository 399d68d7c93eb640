using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Asks for the K/B values of a channel's calibration segment.
    /// Fields after the header: [rangeIndex byte] [CaliType byte] [CaliSegmentIndex byte].
    /// </summary>
    public class CaliXWJGetCaliData : CaliXWJPacket
    {
        public CaliXWJGetCaliData()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetCaliData)
        {
        }

        public byte rangeIndex;

        public byte CaliType;

        public byte CaliSegmentIndex;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, rangeIndex);
            EncodeDecodeBase.EncodeValue(data, CaliType);
            EncodeDecodeBase.EncodeValue(data, CaliSegmentIndex);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            rangeIndex = EncodeDecodeBase.DecodeByte(data, ref index);
            CaliType = EncodeDecodeBase.DecodeByte(data, ref index);
            CaliSegmentIndex = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
