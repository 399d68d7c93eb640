namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The TCP connection to a Keyence PLC the engine keeps (_SocketTcpPlc); no engine file
        /// uses a member of it.
        /// </summary>
        public class SockeTcpKeyencePlcHelper
        {
        }
    }
}
