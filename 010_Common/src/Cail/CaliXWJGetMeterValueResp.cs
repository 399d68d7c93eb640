using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The meter's reading (display units); Result 254 and 255 are failures.
    /// Fields after the header: [Result byte] [RealValue int].
    /// </summary>
    public class CaliXWJGetMeterValueResp : CaliXWJPacket
    {
        public CaliXWJGetMeterValueResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetMeterValue)
        {
        }

        public byte Result;

        public int RealValue;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeDecodeBase.EncodeValue(data, RealValue);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            RealValue = EncodeDecodeBase.DecodeInt32(data, ref index);
        }
    }
}
