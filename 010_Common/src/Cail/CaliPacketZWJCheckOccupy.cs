namespace Common.Cail
{
    /// <summary>
    /// Asks a device which of its channels are occupied for calibration.
    /// </summary>
    public class CaliPacketZWJCheckOccupy : CaliZWJPacket
    {
        public CaliPacketZWJCheckOccupy()
            : base(CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_CHECK_OCCUPY)
        {
        }
    }
}
