using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A channel's sampled voltage and current (display units).
    /// Fields after the header: [Result byte] [VolValue int] [CurValue int].
    /// </summary>
    public class CaliXWJGetSampleInfoResp : CaliXWJPacket
    {
        public CaliXWJGetSampleInfoResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetSampleInfo)
        {
        }

        public byte Result;

        public int VolValue;

        public int CurValue;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeDecodeBase.EncodeValue(data, VolValue);
            EncodeDecodeBase.EncodeValue(data, CurValue);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            VolValue = EncodeDecodeBase.DecodeInt32(data, ref index);
            CurValue = EncodeDecodeBase.DecodeInt32(data, ref index);
        }
    }
}
