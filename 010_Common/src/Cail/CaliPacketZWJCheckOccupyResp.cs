using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The occupied channels of a device: byte index -> bit flags (bit i of entry k is channel
    /// k*8+i). Body after the result: [count u16]{[index u16][flags]}.
    /// </summary>
    public class CaliPacketZWJCheckOccupyResp : CaliBasePacketResp
    {
        public CaliPacketZWJCheckOccupyResp()
            : base(CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_CHECK_OCCUPY_RESQ)
        {
            SubDevChlID = new Dictionary<int, byte>();
        }

        public Dictionary<int, byte> SubDevChlID { get; set; }

        protected override void EncodeReply(List<byte> data)
        {
            EncodeFlags(data, SubDevChlID);
        }

        protected override int DecodeReply(List<byte> data, ref int index, int nEnd)
        {
            SubDevChlID = DecodeFlags(data, ref index);
            return 0;
        }

        /// <summary>
        /// [count u16]{[key u16][value]}, the form of the key -> byte lists of these frames.
        /// </summary>
        public static void EncodeFlags(List<byte> data, Dictionary<int, byte> flags)
        {
            EncodeDecodeBase.EncodeValue(data, (ushort)(flags == null ? 0 : flags.Count));
            if (flags == null)
            {
                return;
            }
            foreach (KeyValuePair<int, byte> kv in flags)
            {
                EncodeDecodeBase.EncodeValue(data, (ushort)kv.Key);
                EncodeDecodeBase.EncodeValue(data, kv.Value);
            }
        }

        public static Dictionary<int, byte> DecodeFlags(List<byte> data, ref int index)
        {
            Dictionary<int, byte> flags = new Dictionary<int, byte>();
            int count = EncodeDecodeBase.DecodeUInt16(data, ref index);
            for (int i = 0; i < count; i++)
            {
                int key = EncodeDecodeBase.DecodeUInt16(data, ref index);
                flags[key] = EncodeDecodeBase.DecodeByte(data, ref index);
            }
            return flags;
        }
    }
}
