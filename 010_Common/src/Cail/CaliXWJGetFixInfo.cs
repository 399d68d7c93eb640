using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Asks for one kind of a board's fixed information (CailEnum.eGetFixInfo).
    /// Fields after the header: [infoType byte].
    /// </summary>
    public class CaliXWJGetFixInfo : CaliXWJPacket
    {
        public CaliXWJGetFixInfo()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetFixInfo)
        {
        }

        public byte infoType;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, infoType);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            infoType = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
