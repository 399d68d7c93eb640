using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The shunt resistance of a range, a float sent as its four bytes.
    /// Fields after the header: [Result byte] [ResisValue uint].
    /// </summary>
    public class CaliXWJGetResisValueResp : CaliXWJPacket
    {
        public CaliXWJGetResisValueResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetResisValue)
        {
        }

        public byte Result;

        public uint ResisValue;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeDecodeBase.EncodeValue(data, ResisValue);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            ResisValue = EncodeDecodeBase.DecodeUInt32(data, ref index);
        }
    }
}
