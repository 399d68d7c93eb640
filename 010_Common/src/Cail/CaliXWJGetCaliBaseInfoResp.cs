/*
 * Carries a board's calibration record: the result, the calibration date-time, the two software
 * versions, the fixed-width CaliPersion bytes and the count in kbChangeTime. EncodeBody and
 * DecodeBody walk the fields in one shared order, so a field that is added or moved must change in
 * both.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The calibration record of a board and the number of K/B changes.
    /// Fields after the header: [Result byte] [CaliDateTime bytes6] [CaliSoftVer uint] [CaliToolSoftVer uint] [CaliPersion bytes8] [kbChangeTime uint].
    /// </summary>
    public class CaliXWJGetCaliBaseInfoResp : CaliXWJPacket
    {
        public CaliXWJGetCaliBaseInfoResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetCaliBaseInfo)
        {
        }

        public byte Result;

        public byte[] CaliDateTime;

        public uint CaliSoftVer;

        public uint CaliToolSoftVer;

        /// <summary>
        /// Raw bytes with a fixed width of eight on the wire; no text decoding happens here.
        /// </summary>
        public byte[] CaliPersion;

        public uint kbChangeTime;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeFixed(data, CaliDateTime, 6);
            EncodeDecodeBase.EncodeValue(data, CaliSoftVer);
            EncodeDecodeBase.EncodeValue(data, CaliToolSoftVer);
            EncodeFixed(data, CaliPersion, 8);
            EncodeDecodeBase.EncodeValue(data, kbChangeTime);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            CaliDateTime = EncodeDecodeBase.DecodeBuf(data, ref index, 6);
            CaliSoftVer = EncodeDecodeBase.DecodeUInt32(data, ref index);
            CaliToolSoftVer = EncodeDecodeBase.DecodeUInt32(data, ref index);
            // DecodeBuf takes exactly eight bytes here, as EncodeFixed writes eight, so
            // kbChangeTime is read from the bytes right after them.
            CaliPersion = EncodeDecodeBase.DecodeBuf(data, ref index, 8);
            kbChangeTime = EncodeDecodeBase.DecodeUInt32(data, ref index);
        }
    }
}
