namespace Common
{
    /// <summary>
    /// Server versions a protocol change came with, as the server's version number (hexadecimal
    /// digits, Version.ServerVersion).
    /// </summary>
    public enum ProtocolVersion : uint
    {
        /// <summary>
        /// 8.0.0: tests kept in tables per channel (h_test plus the table name).
        /// </summary>
        Version8 = 0x800,
    }
}
