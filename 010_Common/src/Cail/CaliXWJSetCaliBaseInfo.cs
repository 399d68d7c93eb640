using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Stores the calibration date-time (6 bytes), software versions and person (8 bytes) on a board.
    /// Fields after the header: [CaliDateTime bytes6] [CaliSoftVer uint] [CaliToolSoftVer uint] [CaliPersion bytes8].
    /// </summary>
    public class CaliXWJSetCaliBaseInfo : CaliXWJPacket
    {
        public CaliXWJSetCaliBaseInfo()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetCaliBaseInfo)
        {
        }

        public byte[] CaliDateTime;

        public uint CaliSoftVer;

        public uint CaliToolSoftVer;

        public byte[] CaliPersion;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeFixed(data, CaliDateTime, 6);
            EncodeDecodeBase.EncodeValue(data, CaliSoftVer);
            EncodeDecodeBase.EncodeValue(data, CaliToolSoftVer);
            EncodeFixed(data, CaliPersion, 8);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            CaliDateTime = EncodeDecodeBase.DecodeBuf(data, ref index, 6);
            CaliSoftVer = EncodeDecodeBase.DecodeUInt32(data, ref index);
            CaliToolSoftVer = EncodeDecodeBase.DecodeUInt32(data, ref index);
            CaliPersion = EncodeDecodeBase.DecodeBuf(data, ref index, 8);
        }
    }
}
