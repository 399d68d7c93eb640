namespace BTSCS
{
    /// <summary>
    /// ProtocBonStatus81 is pushed by the server unasked and read as a reply (PacketProtoResp); a push carries
    /// no result code, so it reads as success (0).
    /// </summary>
    public sealed partial class ProtocBonStatus81 : ProtoRespInterface
    {
        public int Result
        {
            get { return 0; }
        }
    }
}
