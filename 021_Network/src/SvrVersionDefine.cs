namespace Network
{
    /// <summary>
    /// The server versions from which the server offers what a caller tests for.
    /// </summary>
    public static class SvrVersionDefine
    {
        /// <summary>
        /// From this version a test's start carries its finish time and its step rows sit in a
        /// table of their own (looked up with MySql.LookForTableName), as the other callers test
        /// with 0x0800.
        /// </summary>
        public static readonly Common.Version.ServerVersion StartIncludeFinishTime = Common.Version.ServerVersion.Ver8_0_0;
    }
}
