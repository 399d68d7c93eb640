namespace Common
{
    /// <summary>
    /// Server versions under the names the start windows compare the connection's server
    /// version with.
    /// </summary>
    public static class ServerVer
    {
        public static class type
        {
            /// <summary>
            /// Server 3.01 (0x301): from it on the start records are kept in the "test" table,
            /// before it in test_note.
            /// </summary>
            public static readonly Version.ServerVersion V0301 = new Version.ServerVersion(0x301);
        }
    }
}
