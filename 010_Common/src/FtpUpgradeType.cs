namespace Common
{
    /// <summary>
    /// What a TFTP command tells the device to fetch from the client's TFTP server.
    /// </summary>
    public class FtpUpgradeType
    {
        public enum UpgradeType
        {
            /// <summary>An upgrade package over TFTP.</summary>
            TFTP = 0,
            /// <summary>An upgrade package over TFTP for 3.x middle machines.</summary>
            TFTP_3X = 1,
            /// <summary>A large middle-machine (ZWJ) file.</summary>
            BIG_ZWJ_FILE = 2,
            /// <summary>A large MBB file.</summary>
            BIG_MBB_FILE = 3,
            /// <summary>The middle machine's own client program (4S 1.x to 2.x).</summary>
            update_client = 4,
        }
    }
}
