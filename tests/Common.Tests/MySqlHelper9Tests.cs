/*
 * Runs MySqlHelper9 against a MariaDb class fixture that all of this class's tests share. Each
 * test creates and fills the tables it needs through Exec, then calls one helper with the
 * fixture's host. The constructor copies the fixture's credentials, database and port into
 * MySqlHelper9's static settings, which the helpers then use for their connections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTS.Tests;
using Common.Nda;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// The 9-series database layer against a private MariaDB: a channel's tables are named by its
    /// unit's NUID (BTS9.BTS.ChangeNuid of the middle machine's), and the client's logs go into the
    /// half-month log table MySqlHelper9 creates itself.
    /// </summary>
    public class MySqlHelper9Tests : IClassFixture<MariaDb>
    {
        /// <summary>
        /// ChangeNuid turns this into 0x04030201, the suffix of the table names the tests create.
        /// </summary>
        private const uint Mid = 0x01020304;

        private readonly MariaDb _db;

        public MySqlHelper9Tests(MariaDb db)
        {
            _db = db;
            MySqlHelper9.UserName = MariaDb.User;
            MySqlHelper9.Pwd = MariaDb.Password;
            MySqlHelper9.DbName = MariaDb.Database;
            MySqlHelper9.Port = db.Port.ToString();
        }

        [Fact]
        public void TestIDsAreReadFromTheUnitTableWhenNoMemoryTableHasThem()
        {
            Assert.Equal(0x04030201u, BTS9.BTS.ChangeNuid(Mid));
            // Channel 3 has test IDs 5 and 7 with data_type 0 and 9 with data_type 1; the expected
            // answers are 7 for current and 5 for last, so neither 9 nor channel 4's 8 is picked.
            _db.Exec("CREATE TABLE bts902_testinfo_h_04030201_3 (test_id INT UNSIGNED, chl_phyid INT, data_type INT)");
            _db.Exec("INSERT INTO bts902_testinfo_h_04030201_3 VALUES (5, 3, 0), (7, 3, 0), (9, 3, 1), (8, 4, 0)");

            Assert.Equal(7u, MySqlHelper9.GetCurrTestID(MariaDb.Host, Mid, 3));
            Assert.Equal(5u, MySqlHelper9.GetLastTestID(MariaDb.Host, Mid, 3));
        }

        [Fact]
        public void TheLastDataSequenceNumberAndTheDataCountCoverAllTheChannelsDataTablesAndNoOther()
        {
            _db.Exec("CREATE TABLE bts902_data_df_blob_04030201_5 (chltest_uid INT UNSIGNED, test_datasn_max INT)");
            _db.Exec("CREATE TABLE bts902_data_df_blob_04030201_5_1 (chltest_uid INT UNSIGNED, test_datasn_max INT)");
            _db.Exec("INSERT INTO bts902_data_df_blob_04030201_5 VALUES (7, 100), (7, 200), (8, 900)");
            _db.Exec("INSERT INTO bts902_data_df_blob_04030201_5_1 VALUES (7, 300), (7, 250)");
            // Channel 51's table starts with channel 5's name but is not one of its tables.
            _db.Exec("CREATE TABLE bts902_data_df_blob_04030201_51 (chltest_uid INT UNSIGNED, test_datasn_max INT)");
            _db.Exec("INSERT INTO bts902_data_df_blob_04030201_51 VALUES (7, 999)");

            // Test 7 has 100, 200, 300 and 250 across channel 5's two tables, giving a maximum of
            // 300 and four rows; test 8's row and the 999 in the _51 table count for neither.
            Assert.Equal(300, MySqlHelper9.GetChlTestDataSnMax(MariaDb.Host, Mid, 5, 7));
            Assert.Equal(4, MySqlHelper9.GetChlDfTableDataCount(MariaDb.Host, Mid, 5, 7, 0));
        }

        [Fact]
        public void ClientLogsAreSavedOnceAndReadBackInTheirHalfMonthTable()
        {
            DateTime epoch = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Times are microseconds since the Unix epoch taken in local time, and second is one
            // second in those units.
            ulong t = (ulong)(new DateTime(2026, 5, 20, 10, 0, 0) - epoch).TotalMilliseconds * 1000;
            ulong second = 1000 * 1000;
            List<NdaFile.NdaLog9> logs = new List<NdaFile.NdaLog9>
            {
                Log(t, 0xFFF00011), Log(t + second, 0xFFF00011), Log(t + second, 0xFFF00012),
            };
            StrChg.StrToByte("op").CopyTo(logs[0].vcUserName, 0);

            MySqlHelper9.SaveClientLog(MariaDb.Host, logs);

            Assert.Contains("bts902_bts_log_h_20260515", MySqlHelper9.GetLikeTableName(MariaDb.Host, "bts902_bts_log_h_"));
            List<NdaFile.NdaLog9> back;
            // The arguments repeat the device type, device, Mid, unit, channel and test that Log
            // fills in, over the span from t to t + second.
            Assert.True(MySqlHelper9.GetChlClientSvrLogData(MariaDb.Host, 2, 1, Mid, 1, 3, 7, t, t + second, out back, false));
            // Of the two 0xFFF00011 logs only one comes back: the first, which carries the user
            // name op.
            Assert.Equal(new uint[] { 0xFFF00011, 0xFFF00012 }, back.Select(p => p.dwLogCode).ToArray());
            Assert.Equal("op", StrChg.ByteToStr(back[0].vcUserName, true).TrimEnd('\0'));
            Assert.Equal(BTS9.BTS.ChangeNuid(Mid), back[1].dwUnitNuid);
        }

        [Fact]
        public void TheServerVersionIsTheNewestOneWithoutItsReleaseSuffix()
        {
            _db.Exec("INSERT INTO bts902_dbver (srvc_nuid, db_ver) VALUES (1, '9.0.8.R5.12'), (2, '9.0.9.R5.3')");

            // Picks the higher of the two rows and cuts everything from ".R" on.
            Assert.Equal("9.0.9", MySqlHelper9.GetSvrVersionStr(MariaDb.Host, true));
        }

        /// <summary>
        /// Fills each ID field the client-log query selects by, with the unit NUID derived from Mid
        /// just as the table names are.
        /// </summary>
        private static NdaFile.NdaLog9 Log(ulong time, uint code)
        {
            return new NdaFile.NdaLog9
            {
                btDataFlag = 171, btDevType = 2, wDevId = 1, dwMidNuid = Mid, dwUnitNuid = BTS9.BTS.ChangeNuid(Mid),
                btUnitID = 1, btPhyChlID = 3, dwTestID = 7, dwLogCode = code, u64LocalTime = time,
            };
        }
    }
}
