namespace Network
{
    /// <summary>
    /// Server versions the client tests for, as plain numbers (compared with SvrVersion).
    /// </summary>
    public static class VersionDefine
    {
        /// <summary>
        /// From this version the server keeps its tests in the MySQL history tables
        /// h_test&lt;suffix&gt; (MySql.GetAllTableName lists them) instead of test_note alone; the
        /// same version MySql reads them from (Version.ServerVersion.XNDSFQ_150).
        /// </summary>
        public const ushort ushortMysql_From_this = 0x150;
    }
}
