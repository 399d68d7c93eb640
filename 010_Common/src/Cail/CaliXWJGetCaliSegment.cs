using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Asks for the calibration segment of a channel, calibration type and range.
    /// Fields after the header: [rangeIndex byte] [CaliType byte].
    /// </summary>
    public class CaliXWJGetCaliSegment : CaliXWJPacket
    {
        public CaliXWJGetCaliSegment()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetCaliSegment)
        {
        }

        public byte rangeIndex;

        public byte CaliType;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, rangeIndex);
            EncodeDecodeBase.EncodeValue(data, CaliType);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            rangeIndex = EncodeDecodeBase.DecodeByte(data, ref index);
            CaliType = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
