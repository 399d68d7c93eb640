namespace Common.Cail
{
    /// <summary>
    /// A device's answer to CaliPacketZWJOccupy: the result alone.
    /// </summary>
    public class CaliPacketZWJOccupyResp : CaliBasePacketResp
    {
        public CaliPacketZWJOccupyResp()
            : base(CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_OCCUPY_RESQ)
        {
        }
    }
}
