/*
 * Builds the history windows without MainFrame: a HistoryCondition and a HistoryResult linked to
 * each other, plus a Client for the MariaDB host. One finished test is written to h_test,
 * test_note and barcode_history. The query then runs and the grid is polled until a row appears;
 * that row must carry the batch number, the barcode and the test ID.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The history view over the private MariaDB: the condition and result windows are joined as
    /// MainFrame.InitHisWnd and the history menu join them, and the query finds a finished test.
    /// </summary>
    public class HistoryViewTests : IClassFixture<MariaDb>
    {
        private readonly MariaDb _db;

        public HistoryViewTests(MariaDb db)
        {
            _db = db;
        }

        [MariaDbFact]
        public void QueryFindsFinishedTest()
        {
            // Device type 1, ID 3. All three rows use this uid with unit 1, channel 5 and test 42,
            // so they refer to one test.
            uint devUid = ValueValidate.MakeDevUid((byte)1, 3);
            DateTime start = DateTime.Now.AddHours(-2);
            // The test started two hours ago and ended an hour later, so it counts as finished.
            _db.Exec("insert into h_test (dev_uid,unit_id,chl_id,test_id,start_time,end_time,rec_num) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6)",
                devUid, 1, 5, 42, start, start.AddHours(1), 360);
            _db.Exec("insert into test_note (dev_uid,unit_id,chl_id,test_id,creator,batch_no,info,update_time) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7)",
                devUid, 1, 5, 42, "tester", "SN-HIS-1", "cycle", start);
            _db.Exec("insert into barcode_history (dev_uid,unit_id,chl_id,test_id,battery_code) values (@p0,@p1,@p2,@p3,@p4)",
                devUid, 1, 5, 42, "BC-HIS-1");

            // No MySqlHelper setup is needed here, since the MariaDb fixture's constructor already
            // pointed it at this server.
            Client client = new Client(MariaDb.Host, null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
            using (HistoryCondition cnd = new HistoryCondition())
            using (HistoryResult result = new HistoryResult())
            {
                cnd.ResultWnd = result;
                result.CndWnd = cnd;
                result.SysConfig = new SysConfigParam();
                cnd.Refresh(client, DevType.type.INVALID);
                // The only server offered maps MariaDb.Host to the client.
                cnd.InitSeriplist(new Dictionary<string, Client> { { MariaDb.Host, client } }, result.SysConfig.sysSet.StartModee);
                result.SetServerShow(result.SysConfig.sysSet.StartModee);
                cnd.Show();
                result.Show();

                result.Query();

                DataGridView grid = (DataGridView)typeof(HistoryResult)
                    .GetField("dataGridViewX1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(result);
                // Pumps messages for up to 30 s because the grid may fill after Query returns; the
                // loop stops early once a row exists.
                DateTime end = DateTime.Now.AddSeconds(30);
                while (grid.RowCount == 0 && DateTime.Now < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }

                // Exactly one row is expected, because this is the only test in the class writing
                // to these tables of the shared database.
                Assert.Equal(1, grid.RowCount);
                List<string> cells = new List<string>();
                foreach (DataGridViewCell c in grid.Rows[0].Cells)
                {
                    cells.Add(Convert.ToString(c.Value));
                }
                Assert.Contains("SN-HIS-1", cells);
                Assert.Contains("BC-HIS-1", cells);
                Assert.Contains("42", cells);
            }
        }
    }
}
