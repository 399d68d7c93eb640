using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The K/B values of a calibration segment.
    /// Fields after the header: [Result byte] [KValue uint] [BValue int].
    /// </summary>
    public class CaliXWJGetCaliDataResp : CaliXWJPacket
    {
        public CaliXWJGetCaliDataResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetCaliData)
        {
        }

        public byte Result;

        public uint KValue;

        public int BValue;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeDecodeBase.EncodeValue(data, KValue);
            EncodeDecodeBase.EncodeValue(data, BValue);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            KValue = EncodeDecodeBase.DecodeUInt32(data, ref index);
            BValue = EncodeDecodeBase.DecodeInt32(data, ref index);
        }
    }
}
