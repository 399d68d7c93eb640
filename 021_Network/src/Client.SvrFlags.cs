using Common;

namespace Network
{
    public partial class Client
    {
        /// <summary>
        /// Flags a server sets in its version number (above the version's own digits).
        /// </summary>
        [System.Flags]
        public enum SvrVersionType
        {
            None = 0,
            /// <summary>
            /// The server keeps the previous barcodes in its "test" table (BIS V2).
            /// </summary>
            C_BIS_V2 = 0x10000000,
        }

        /// <summary>
        /// From this server version on the server keeps tests by fixture (its 8.0 database).
        /// </summary>
        public static readonly Common.Version.ServerVersion SvrOneFixFlag = Common.Version.ServerVersion.Ver8_0_0;
    }
}
