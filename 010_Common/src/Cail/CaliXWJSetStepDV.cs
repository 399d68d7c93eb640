using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Runs a constant-voltage discharge step at SetValue in a current range on a channel.
    /// Fields after the header: [CurRangeType byte] [SetValue uint] [SelectRangeByUser byte].
    /// </summary>
    public class CaliXWJSetStepDV : CaliXWJPacket
    {
        public CaliXWJSetStepDV()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepDVReq)
        {
        }

        public byte CurRangeType;

        public uint SetValue;

        public byte SelectRangeByUser;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, CurRangeType);
            EncodeDecodeBase.EncodeValue(data, SetValue);
            EncodeDecodeBase.EncodeValue(data, SelectRangeByUser);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            CurRangeType = EncodeDecodeBase.DecodeByte(data, ref index);
            SetValue = EncodeDecodeBase.DecodeUInt32(data, ref index);
            SelectRangeByUser = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
