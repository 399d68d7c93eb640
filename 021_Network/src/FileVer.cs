using Common;

namespace Network
{
    /// <summary>
    /// Server versions from which the server handles a feature.
    /// </summary>
    public static class FileVer
    {
        /// <summary>
        /// The Plus heartbeat with its own interval came with the 8.0.0 server (0x800), as the
        /// Plus protocol did.
        /// </summary>
        public static readonly Version.ServerVersion CorncrtCoff = Version.ServerVersion.Ver8_0_0;
    }
}
