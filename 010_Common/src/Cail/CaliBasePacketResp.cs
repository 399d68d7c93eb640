using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A device's reply frame. In version 0 its result (u32) opens the body; in version 1 the frame
    /// carries none and the result is the one of the server packet around it (resultVersion_1).
    /// </summary>
    public class CaliBasePacketResp : CaliZWJPacket
    {
        public CaliBasePacketResp(CailEnum.CaliPacketZWJType type)
            : base(type)
        {
        }

        public uint Result { get; set; }

        public uint resultVersion_1 { get; set; }

        protected override void EncodeBody(List<byte> data)
        {
            if (ProtocolVersion != 1)
            {
                EncodeDecodeBase.EncodeValue(data, Result);
            }
            EncodeReply(data);
        }

        protected override int DecodeBody(List<byte> data, ref int index, int nEnd)
        {
            if (ProtocolVersion == 1)
            {
                Result = resultVersion_1;
            }
            else
            {
                Result = EncodeDecodeBase.DecodeUInt32(data, ref index);
            }
            return DecodeReply(data, ref index, nEnd);
        }

        /// <summary>
        /// The reply's own fields after the result.
        /// </summary>
        protected virtual void EncodeReply(List<byte> data)
        {
        }

        protected virtual int DecodeReply(List<byte> data, ref int index, int nEnd)
        {
            return 0;
        }
    }
}
