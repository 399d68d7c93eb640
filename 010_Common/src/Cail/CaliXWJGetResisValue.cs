using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Asks for the shunt resistance of a range.
    /// Fields after the header: [rangeIndexNum byte].
    /// </summary>
    public class CaliXWJGetResisValue : CaliXWJPacket
    {
        public CaliXWJGetResisValue()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetResisValue)
        {
        }

        public byte rangeIndexNum;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, rangeIndexNum);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            rangeIndexNum = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
