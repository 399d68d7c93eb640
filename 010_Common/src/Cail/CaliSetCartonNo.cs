using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Gives a board its carton (cabinet position) index.
    /// Fields after the header: [byCartonIndex byte].
    /// </summary>
    public class CaliSetCartonNo : CaliXWJPacket
    {
        public CaliSetCartonNo()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetCartonNo)
        {
        }

        public byte byCartonIndex;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, byCartonIndex);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            byCartonIndex = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
