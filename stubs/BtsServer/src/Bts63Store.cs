// Stands in for the BtsServer service's database (MySQL bts63, schema 010_Common/src/bts63.sql): the rows
// a server keeps for the tests it runs, as the client's finish check, export and history read them. A
// channel's newest test has its row in test (and its start data in test_note and barcode_current), which
// the channel's next start replaces, and from its start a copy in the history table h_test<yyyyMMdd> of its
// start day (end_time empty, rec_num 0), which its end brings up to date; when the test ends test_table names
// that table and its barcode goes into barcode_history; the channel's row in channel names the test
// (Bts63Store.Channel.cs). db_ver holds the version the server reports at login.
using System;
using MySql.Data.MySqlClient;

namespace BtsServer
{
    public partial class Bts63Store
    {
        private readonly string _connection;

        public Bts63Store(string connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// The database version row, when there is none yet (hex text, as the client reads it).
        /// </summary>
        public void WriteVersion(ushort version)
        {
            if (Convert.ToInt64(Scalar("select count(*) from db_ver")) == 0)
            {
                Exec("insert into db_ver (version, build_version) values (@p0, @p1)", version.ToString("X"), "BtsServer stand-in");
            }
        }

        /// <summary>
        /// The highest test ID the device's tests have had (0: none).
        /// </summary>
        public uint LastTestID(uint devUid)
        {
            object a = Scalar("select max(test_id) from test where dev_uid = @p0", devUid);
            object b = Scalar("select max(test_id) from test_table where dev_uid = @p0", devUid);
            return Math.Max(a == null ? 0 : Convert.ToUInt32(a), b == null ? 0 : Convert.ToUInt32(b));
        }

        /// <summary>
        /// A test started on a channel (its unit and channel as the channel map gives them).
        /// </summary>
        public void TestStarted(uint devUid, uint unitID, uint chlID, uint testID, uint stepID, string testName, string stepName,
            string creator, string batchNo, string barcode, string ndcPath)
        {
            DateTime now = DateTime.Now;
            string table = now.ToString("yyyyMMdd");
            Exec("create table if not exists h_test" + table + " like test");
            Exec("delete from test where dev_uid = @p0 and unit_id = @p2 and chl_id = @p1", devUid, chlID, unitID);
            Exec("insert into test (dev_uid, unit_id, chl_id, test_id, step_id, test_name, step_name, creator, batch_no, battery_code,"
                + " table_name, start_time, ndc_path) values (@p0, @p12, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                devUid, chlID, testID, stepID, testName, stepName, creator, batchNo, barcode, table, now, ndcPath, unitID);
            Exec("insert into h_test" + table + " select * from test where dev_uid = @p0 and unit_id = @p3 and chl_id = @p1 and test_id = @p2",
                devUid, chlID, testID, unitID);
            Exec("insert into test_note (dev_uid, unit_id, chl_id, test_id, step_id, test_name, step_name, creator, batch_no,"
                + " battery_code, update_time) values (@p0, @p10, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                devUid, chlID, testID, stepID, testName, stepName, creator, batchNo, barcode, now, unitID);
            Exec("delete from barcode_current where dev_uid = @p0 and unit_id = @p2 and chl_id = @p1", devUid, chlID, unitID);
            Exec("insert into barcode_current (dev_uid, unit_id, chl_id, test_id, battery_code) values (@p0, @p4, @p1, @p2, @p3)",
                devUid, chlID, testID, barcode, unitID);
            Exec("update channel set test_id = @p2 where dev_uid = @p0 and unit_id = @p3 and chl_id = @p1", devUid, chlID, testID, unitID);
        }

        /// <summary>
        /// A test ended with recNum records: its row in its history table is brought up to date.
        /// </summary>
        public void TestEnded(uint devUid, uint unitID, uint chlID, uint testID, uint recNum)
        {
            object table = Scalar("select table_name from test where dev_uid = @p0 and unit_id = @p3 and chl_id = @p1 and test_id = @p2",
                devUid, chlID, testID, unitID);
            if (table == null)
            {
                return;
            }
            string suffix = ((string)table).Trim();
            if (suffix.Length != 8 || !ulong.TryParse(suffix, out ulong _))
            {
                return;
            }
            Exec("update test set end_time = @p3, rec_num = @p4 where dev_uid = @p0 and unit_id = @p5 and chl_id = @p1 and test_id = @p2",
                devUid, chlID, testID, DateTime.Now, recNum, unitID);
            Exec("replace into h_test" + suffix + " select * from test where dev_uid = @p0 and unit_id = @p3 and chl_id = @p1 and test_id = @p2",
                devUid, chlID, testID, unitID);
            Exec("replace into test_table (dev_uid, unit_id, chl_id, test_id, table_name) values (@p0, @p4, @p1, @p2, @p3)",
                devUid, chlID, testID, suffix, unitID);
            Exec("insert into barcode_history select * from barcode_current where dev_uid = @p0 and unit_id = @p3 and chl_id = @p1 and test_id = @p2",
                devUid, chlID, testID, unitID);
            StepsEnded(devUid, unitID, chlID, testID, suffix);
            FinishKept(devUid, unitID, chlID, testID, suffix);
        }

        /// <summary>
        /// A log the middle machine raised on a channel (the channel a running number): its code, now, and its value.
        /// </summary>
        public void LogRaised(uint devUid, uint chlID, uint testID, uint stepID, uint logCode, ulong value)
        {
            Exec("insert into log_mid85 (dev_uid, chl_id, test_id, step_id, log_code, test_atime, value1) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                devUid, chlID, testID, stepID, logCode, DateTime.Now, value);
        }

        private void Exec(string sql, params object[] values)
        {
            using (MySqlConnection c = new MySqlConnection(_connection))
            using (MySqlCommand cmd = Command(c, sql, values))
            {
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }

        private object Scalar(string sql, params object[] values)
        {
            using (MySqlConnection c = new MySqlConnection(_connection))
            using (MySqlCommand cmd = Command(c, sql, values))
            {
                c.Open();
                object o = cmd.ExecuteScalar();
                return o is DBNull ? null : o;
            }
        }

        private static MySqlCommand Command(MySqlConnection c, string sql, object[] values)
        {
            MySqlCommand cmd = new MySqlCommand(sql, c);
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return cmd;
        }
    }
}
