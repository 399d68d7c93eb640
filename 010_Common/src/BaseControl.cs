namespace Common
{
    /// <summary>
    /// Sizes shared by the parts that build commands for the server.
    /// </summary>
    public class BaseControl
    {
        /// <summary>
        /// The largest command buffer sent in one packet, the size of the client's socket read
        /// buffer (OnLine's dataBuffer); callers keep 500 bytes of it for the packet's head.
        /// </summary>
        public const int CmdBufferSize = 4096;
    }
}
