/*
 * Drives the main window's history tab end to end against a local BtsServer and a MariaDB fixture.
 * A separate test reads the database through MySqlHelper on a TLS-only server. The tab test
 * reaches private members by reflection and pumps the Windows Forms message loop until each
 * condition holds. It seeds h_test, test_note and barcode_history rows for one test, runs the
 * query handler and checks the result grid. The device must be online and selected before the
 * history tab is chosen, and the condition window's device type is checked against it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The history view from its tab (MainFrame.RefreshCurrOrHistory -> InitHisWnd -> HistoryCondition/HistoryResult)
    /// on a MainFrame watching the BtsServer stand-in on the client's own machine, the server's database in the
    /// private MariaDB.
    /// </summary>
    public class HistoryTabTests : IClassFixture<MariaDb>
    {
        /// <summary>
        /// Public is included so Field and the method lookups find members of either visibility.
        /// </summary>
        private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly MariaDb _db;

        public HistoryTabTests(MariaDb db)
        {
            _db = db;
        }

        /// <summary>
        /// Runs pending window messages and then tests done every 50 ms, until it holds (true) or
        /// the timeout passes (false); with the 30000 ms default that is about 600 rounds at most.
        /// </summary>
        private static bool PumpUntil(Func<bool> done, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (done())
                {
                    return true;
                }
                Thread.Sleep(50);
            }
            return false;
        }

        private static T Field<T>(object o, string name)
        {
            // For a misspelled or renamed name GetField returns null and GetValue then throws, so
            // the test fails at once.
            return (T)o.GetType().GetField(name, Inst).GetValue(o);
        }

        [MariaDbFact]
        public void TheHistoryTabFindsTheDevicesFinishedTest()
        {
            BtsServer.ServerOptions o = new BtsServer.ServerOptions();
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            o.Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            o.Units = 1;
            o.RtPeriodMs = 200;
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(o))
            {
                server.Start();
                MainFrame frame = new MainFrame(false, false);
                try
                {
                    frame.Show();
                    frame.DicClient["127.0.0.1"].Port = o.Port.ToString();
                    NodeEx dev = null;
                    MethodInfo lookForDev = typeof(MainFrame).GetMethod("LookForDev", Inst);
                    // LookForDev is called again on each round, returning null until the device's
                    // node exists; the loop also waits for that node to be online.
                    Assert.True(PumpUntil(() => (dev = (NodeEx)lookForDev.Invoke(frame, new object[] { "127.0.0.1", (DevType.type)o.DevType, o.DevID })) != null && dev.IsOnline));
                    // The user selects the device, then the history tab.
                    Field<DevComponents.AdvTree.AdvTree>(frame, "advTree1").SelectedNode = dev;
                    uint devUid = ValueValidate.MakeDevUid(o.DevType, o.DevID);
                    // The seeded test ran from three hours ago to two hours ago with 360 records;
                    // all three rows share the key dev_uid, unit 0, channel 5, test 77.
                    DateTime start = DateTime.Now.AddHours(-3);
                    _db.Exec("insert into h_test (dev_uid,unit_id,chl_id,test_id,start_time,end_time,rec_num) values (@p0,0,5,77,@p1,@p2,360)", devUid, start, start.AddHours(1));
                    _db.Exec("insert into test_note (dev_uid,unit_id,chl_id,test_id,batch_no,update_time) values (@p0,0,5,77,'SN-TAB-1',@p1)", devUid, start);
                    _db.Exec("insert into barcode_history (dev_uid,unit_id,chl_id,test_id,battery_code) values (@p0,0,5,77,'BC-TAB-1')", devUid);
                    Field<DevComponents.DotNetBar.TabControl>(frame, "tabControlDevTree").SelectedTab = Field<DevComponents.DotNetBar.TabItem>(frame, "tabItemHis");
                    Assert.True(Field<Control>(frame, "panelHistory").Visible);

                    // The query is for the selected device's type.
                    HistoryCondition cnd = Field<HistoryCondition>(frame, "_hisCndWnd");
                    Assert.Equal(o.DevType, cnd.DeviceType);
                    typeof(HistoryCondition).GetMethod("btnQuery_Click", Inst).Invoke(cnd, new object[] { null, EventArgs.Empty });

                    DataGridView grid = Field<DataGridView>(Field<HistoryResult>(frame, "_hisResultWnd"), "dataGridViewX1");
                    Assert.True(PumpUntil(() => grid.RowCount > 0));
                    List<string> cells = grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToList();
                    // The assertion requires exactly one row, so nothing else in the fixture
                    // database may match this device's query.
                    Assert.Equal(1, grid.RowCount);
                    Assert.Contains("SN-TAB-1", cells);
                    Assert.Contains("77", cells);
                }
                finally
                {
                    // Closed the program's way (as MainFrameTests closes it), the settings put back as shipped.
                    string settings = Path.Combine(global::Common.BTS.ConfigDir(), "SysConfigParam.iconf");
                    byte[] shipped = File.ReadAllBytes(settings);
                    // Closing asks whether to exit; Modal.Answer replies Yes so the program's own
                    // close path runs.
                    Modal.Answer(() => frame.Close(), f => Modal.Reply(f, DialogResult.Yes));
                    // The file is read before the close and written back after it, because the
                    // close saves settings that later tests would otherwise read.
                    File.WriteAllBytes(settings, shipped);
                    frame.Dispose();
                }
            }
        }
    }

    /// <summary>The history's reads of the server's database (MySqlHelper.Execute) on a server that takes TLS connections only.</summary>
    public class HistoryTlsTests
    {
        [MariaDbFact]
        public void TheHistorysReadsReachAServerThatTakesTlsConnectionsOnly()
        {
            // Unlike the tab test, this one builds its MariaDb directly with the flag set instead
            // of taking the class fixture; it is disposed when the block ends.
            using (MariaDb db = new MariaDb(true))
            {
                db.Exec("insert into h_test (dev_uid,unit_id,chl_id,test_id,start_time,end_time,rec_num) values (2020001,0,5,77,now(),now(),360)");
                System.Data.DataView dv = MySqlHelper.Execute(MariaDb.Host, "select test_id from h_test where chl_id = 5");
                // One row back shows that the row inserted through Exec was read through
                // MySqlHelper's own connection.
                Assert.Equal(1, dv.Count);
            }
        }
    }
}
