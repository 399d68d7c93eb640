using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The work status of a device's boxes: box address -> status (nonzero: work running). Body
    /// after the result: [count u16]{[box u16][status]}.
    /// </summary>
    public class CaliPacketZWJCheckWorkResp : CaliBasePacketResp
    {
        public CaliPacketZWJCheckWorkResp()
            : base(CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_CHECK_WORK_RESQ)
        {
            DevWorkStatusList = new Dictionary<int, byte>();
        }

        public Dictionary<int, byte> DevWorkStatusList { get; set; }

        protected override void EncodeReply(List<byte> data)
        {
            CaliPacketZWJCheckOccupyResp.EncodeFlags(data, DevWorkStatusList);
        }

        protected override int DecodeReply(List<byte> data, ref int index, int nEnd)
        {
            DevWorkStatusList = CaliPacketZWJCheckOccupyResp.DecodeFlags(data, ref index);
            return 0;
        }
    }
}
