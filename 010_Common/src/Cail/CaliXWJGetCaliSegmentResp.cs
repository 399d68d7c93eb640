using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The calibration segment count of a channel.
    /// Fields after the header: [Result byte] [CaliSegment byte].
    /// </summary>
    public class CaliXWJGetCaliSegmentResp : CaliXWJPacket
    {
        public CaliXWJGetCaliSegmentResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetCaliSegment)
        {
        }

        public byte Result;

        public byte CaliSegment;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeDecodeBase.EncodeValue(data, CaliSegment);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            CaliSegment = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
