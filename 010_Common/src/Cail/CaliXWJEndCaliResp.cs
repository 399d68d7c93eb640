using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A board's answer to EndCali.
    /// Fields after the header: [Result byte].
    /// </summary>
    public class CaliXWJEndCaliResp : CaliXWJPacket
    {
        public CaliXWJEndCaliResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_EndCali)
        {
        }

        public byte Result;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
