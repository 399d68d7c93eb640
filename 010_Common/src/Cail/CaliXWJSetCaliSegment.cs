using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Sets a channel's calibration segment of a calibration type and ranges.
    /// Fields after the header: [CaliType byte] [CaliSegment byte] [CurRangeType byte] [VolRangeType byte].
    /// </summary>
    public class CaliXWJSetCaliSegment : CaliXWJPacket
    {
        public CaliXWJSetCaliSegment()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetCaliSegment)
        {
        }

        public byte CaliType;

        public byte CaliSegment;

        public byte CurRangeType;

        public byte VolRangeType;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, CaliType);
            EncodeDecodeBase.EncodeValue(data, CaliSegment);
            EncodeDecodeBase.EncodeValue(data, CurRangeType);
            EncodeDecodeBase.EncodeValue(data, VolRangeType);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            CaliType = EncodeDecodeBase.DecodeByte(data, ref index);
            CaliSegment = EncodeDecodeBase.DecodeByte(data, ref index);
            CurRangeType = EncodeDecodeBase.DecodeByte(data, ref index);
            VolRangeType = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
