using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Takes (Occupy 1) or frees (0) a device's channels for calibration. SubDevChlID: byte index
    /// -> bit flags, bit i of entry k is channel k*8+i. Body: [occupy][count u16]{[index u16][flags]}.
    /// </summary>
    public class CaliPacketZWJOccupy : CaliZWJPacket
    {
        public CaliPacketZWJOccupy()
            : base(CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_OCCUPY)
        {
            SubDevChlID = new Dictionary<int, byte>();
        }

        public byte Occupy { get; set; }

        public Dictionary<int, byte> SubDevChlID { get; set; }

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Occupy);
            CaliPacketZWJCheckOccupyResp.EncodeFlags(data, SubDevChlID);
        }

        /// <summary>
        /// Reads the body as EncodeBody writes it: the occupy flag, then the channel flags.
        /// </summary>
        protected override int DecodeBody(List<byte> data, ref int index, int nEnd)
        {
            Occupy = EncodeDecodeBase.DecodeByte(data, ref index);
            SubDevChlID = CaliPacketZWJCheckOccupyResp.DecodeFlags(data, ref index);
            return 0;
        }
    }
}
