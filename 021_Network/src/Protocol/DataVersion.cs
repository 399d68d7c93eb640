namespace Network.Protocol
{
    /// <summary>
    /// The server versions from which the server's database keeps its data in a new form.
    /// </summary>
    public static class DataVersion
    {
        /// <summary>
        /// From this version the test history sits in one table per day (h_testyyyyMMdd, listed by
        /// MySql.GetAllTableName); older servers keep the single test_note table. Common.MySql's
        /// GetLgTestIDByRemark splits the same two table forms at this version.
        /// </summary>
        public static readonly Common.Version.ServerVersion Version10 = Common.Version.ServerVersion.XNDSFQ_150;
    }
}
