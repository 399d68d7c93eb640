using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Sets the temperature sensor kind of a board.
    /// Fields after the header: [TempType byte].
    /// </summary>
    public class CaliXWJSetTempType : CaliXWJPacket
    {
        public CaliXWJSetTempType()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetTempType)
        {
        }

        public byte TempType;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, TempType);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            TempType = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
