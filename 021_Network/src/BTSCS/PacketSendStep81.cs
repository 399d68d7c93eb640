namespace BTSCS
{
    /// <summary>
    /// The steps of an 81-series start go as a protobuf message (PacketProto) with this command.
    /// </summary>
    public class PacketSendStep81
    {
        public enum EPacketCmdType : ushort
        {
            /// <summary>
            /// Sets the steps; reply 0x80C4.
            /// </summary>
            eProto_SetStep = 0xC4,
        }
    }
}
