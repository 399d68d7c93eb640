namespace Common
{
    /// <summary>
    /// Constants the client's windows share: the server version from which the MySQL tables are
    /// the test table with per-test history tables, and the names of the tables.
    /// </summary>
    public static class BTSConstAndFunction
    {
        /// <summary>
        /// Server versions (compared with Client.SvrVersion). From MYSQL_TABLE_VER_2 the server
        /// keeps a test's rows in "test" and its history in h_test&lt;suffix&gt; (the same version
        /// as Version.ServerVersion.XNDSFQ_150 and Network.VersionDefine.ushortMysql_From_this);
        /// below it the barcodes are in barcode_current and barcode_history.
        /// </summary>
        public enum STEP_XML_VER : uint
        {
            MYSQL_TABLE_VER_2 = 0x150,
        }

        /// <summary>
        /// The MySQL tables the barcodes and tests are kept in (see MySql: the same names).
        /// </summary>
        public static class BTSLibDBTableName
        {
            /// <summary>
            /// Barcodes of the tests that run now, on servers below MYSQL_TABLE_VER_2.
            /// </summary>
            public static string GetBarcodeCurrentTableName()
            {
                return "barcode_current";
            }

            /// <summary>
            /// Barcodes of the tests that have run, on servers below MYSQL_TABLE_VER_2.
            /// </summary>
            public static string GetBarcodeHistoryTableName()
            {
                return "barcode_history";
            }

            /// <summary>
            /// The tests that run now, from MYSQL_TABLE_VER_2.
            /// </summary>
            public static string GetTestTableName()
            {
                return "test";
            }

            /// <summary>
            /// The history table of a test, by the suffix MySql.LookForTableName gives for it.
            /// </summary>
            public static string GetHistoryTestTableName(string strSuffix)
            {
                return "h_test" + strSuffix;
            }
        }
    }
}
