using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Sets how many voltage and current ranges of a board are in use.
    /// Fields after the header: [VolRangeNum byte] [CurRangeNum byte].
    /// </summary>
    public class CaliXWJSetValidRangeNum : CaliXWJPacket
    {
        public CaliXWJSetValidRangeNum()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetValidRangeNum)
        {
        }

        public byte VolRangeNum;

        public byte CurRangeNum;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, VolRangeNum);
            EncodeDecodeBase.EncodeValue(data, CurRangeNum);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            VolRangeNum = EncodeDecodeBase.DecodeByte(data, ref index);
            CurRangeNum = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
