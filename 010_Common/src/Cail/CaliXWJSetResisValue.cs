using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Sets the shunt resistance of a range (NewValue: a float's four bytes).
    /// Fields after the header: [rangeIndexNum byte] [NewValue bytes4].
    /// </summary>
    public class CaliXWJSetResisValue : CaliXWJPacket
    {
        public CaliXWJSetResisValue()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetResisValue)
        {
        }

        public byte rangeIndexNum;

        public byte[] NewValue;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, rangeIndexNum);
            EncodeFixed(data, NewValue, 4);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            rangeIndexNum = EncodeDecodeBase.DecodeByte(data, ref index);
            NewValue = EncodeDecodeBase.DecodeBuf(data, ref index, 4);
        }
    }
}
