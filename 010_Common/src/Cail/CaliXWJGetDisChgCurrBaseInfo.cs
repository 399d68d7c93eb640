using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Asks for the discharge-current limits and precision of a range.
    /// Fields after the header: [rangeIndex byte].
    /// </summary>
    public class CaliXWJGetDisChgCurrBaseInfo : CaliXWJPacket
    {
        public CaliXWJGetDisChgCurrBaseInfo()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetDisChgCurrBaseInfo)
        {
        }

        public byte rangeIndex;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, rangeIndex);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            rangeIndex = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
