namespace Common.Cail
{
    /// <summary>
    /// Asks a device which of its boxes have work running.
    /// </summary>
    public class CaliPacketZWJCheckWork : CaliZWJPacket
    {
        public CaliPacketZWJCheckWork()
            : base(CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_CHECK_WORK)
        {
        }
    }
}
