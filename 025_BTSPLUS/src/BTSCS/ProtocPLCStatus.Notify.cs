namespace BTSCS
{
    /// <summary>
    /// ProtocPLCStatus is pushed by the server unasked and read as a reply (PacketProtoResp); a push carries
    /// no result code, so it reads as success (0).
    /// </summary>
    public sealed partial class ProtocPLCStatus : ProtoRespInterface
    {
        public int Result
        {
            get { return 0; }
        }
    }
}
