namespace Common.Cail
{
    /// <summary>
    /// Relays one board (XWJ) message to a device; the message is the frame's body (SetXWJMsg).
    /// </summary>
    public class CaliPacketZWJMsgTransmit : CaliZWJPacket
    {
        public CaliPacketZWJMsgTransmit()
            : base(CailEnum.CaliPacketZWJType.CALI_PACKET_TRANSMIT)
        {
        }
    }
}
