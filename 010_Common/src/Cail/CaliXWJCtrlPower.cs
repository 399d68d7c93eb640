using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Switches the power of a layer position on (Status 0) or off (1).
    /// Fields after the header: [Floor byte] [Status byte] [PlantPlace byte].
    /// </summary>
    public class CaliXWJCtrlPower : CaliXWJPacket
    {
        public CaliXWJCtrlPower()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_CtrlPower)
        {
        }

        public byte Floor;

        public byte Status;

        public byte PlantPlace;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Floor);
            EncodeDecodeBase.EncodeValue(data, Status);
            EncodeDecodeBase.EncodeValue(data, PlantPlace);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Floor = EncodeDecodeBase.DecodeByte(data, ref index);
            Status = EncodeDecodeBase.DecodeByte(data, ref index);
            PlantPlace = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
