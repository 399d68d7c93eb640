/*
 * Checks the channel menu's view data and view log, and the data-analysis window, on tests that an
 * in-process BtsServer runs and keeps in the fixture's MariaDB. Running puts that server on a
 * separate loopback address with its own data folder. It opens a MainWindow on it, logs the admin
 * in and starts charges on demand under the device lock. The view-data tests read the client's log
 * file from its length before the action, so they see only the new lines. From those lines they
 * take the path or argument handed to BTSDAEx. The view-log test answers the modal log window and
 * compares its list before and after the channel stops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BTS.DownLoad;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The channel menu's view data and view log on a test the BtsServer stand-in runs, as a server the client reaches
    /// as another machine (127.0.0.2) keeps it in the private MariaDB; the main window watching it, the admin logged in,
    /// the menu opened on the channel's cell. The data analysis window given the view data of a server at 127.0.0.1.
    /// </summary>
    public class RunningTestTests : IClassFixture<MariaDb>
    {
        /// <summary>
        /// Public and non-public instance members, for reading private controls and the download
        /// window's task list.
        /// </summary>
        private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly MariaDb _db;

        public RunningTestTests(MariaDb db)
        {
            _db = db;
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Inst).GetValue(o);
        }

        /// <summary>
        /// Builds the server on the remote host address, logged in through a MainWindow, and
        /// disposes both along with the data folder.
        /// </summary>
        private sealed class Running : IDisposable
        {
            public readonly BtsServer.BtsServer Server;
            public readonly MainWindow Window;
            public readonly Channel Chl;

            public Running(MariaDb db)
            {
                BtsServer.ServerOptions o = new BtsServer.ServerOptions();
                // The server listens on the address the fixture calls remote, so the client
                // reaches it as another machine.
                o.IP = MariaDb.RemoteHost;
                // A free port on that same address is reserved and released, so the server can
                // bind it.
                TcpListener l = new TcpListener(IPAddress.Parse(o.IP), 0);
                l.Start();
                o.Port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                o.Units = 1;
                o.RtPeriodMs = 200;
                // A unique data folder, deleted in Dispose.
                o.DataDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
                // The server writes its tests into the fixture's database, on the port that
                // fixture was given.
                o.MySqlConnection = "Database=" + MariaDb.Database + ";Data Source=" + MariaDb.Host + ";Port=" + db.Port
                    + ";User Id=" + MariaDb.User + ";Password=" + MariaDb.Password + ";SslMode=None;charset=utf8";
                Server = new BtsServer.BtsServer(o);
                Server.Start();
                Window = new MainWindow(o);
                Window.LogIn();
                // The first channel the window lists is the one every test here drives.
                Chl = Window.Chls.First();
            }

            /// <summary>A charge started on the channel as the server starts and records a start from the client.</summary>
            public BtsServer.SimChannel Start(double volUpper)
            {
                lock (Server.Device)
                {
                    BtsServer.SimChannel sim = Server.Device.FindChannel((uint)Chl.ChlID);
                    BtsServer.SimStep charge = new BtsServer.SimStep { StepID = 1, Type = BTSPLUS.TStepType.stCCC, Current = 1, CutTime = 36000, VolUpper = volUpper };
                    Server.Device.StartTest(sim, new List<BtsServer.SimStep> { charge }, 1, 10, Server.Device.NewTestID());
                    Server.Device.RecordStart(sim, null, "");
                    return sim;
                }
            }

            public void Dispose()
            {
                // The window is disposed before the server, and the data folder only after the
                // server is gone.
                Window.Dispose();
                Server.Dispose();
                if (System.IO.Directory.Exists(Server.Options.DataDir)) System.IO.Directory.Delete(Server.Options.DataDir, true);
            }
        }

        [MariaDbFact]
        public void ViewDataOfARunningTestSavesItsRecordsSoFarAndStartsBtsdaExOnThem()
        {
            using (Running r = new Running(_db))
            {
                // An upper voltage of 0 is passed for this run.
                BtsServer.SimChannel sim = r.Start(0);
                // At least 5 records exist before view data, so the saved file must hold 5 or
                // more.
                Assert.True(MainWindow.PumpUntil(() => { lock (r.Server.Device) { return sim.Data.Count >= 5; } }));
                LogFile.GetInstance().Flush();
                string log = LogFile.GetInstance().LogFilePath;
                // The log's current length, so only text written after this point is searched.
                long logged = System.IO.File.Exists(log) ? new System.IO.FileInfo(log).Length : 0;

                r.Window.Menu(r.Chl, SysConfigParam.RightMenuType.ViewData);

                // The download window's private task list, reached through the frame.
                List<DownloadProgress> tasks = Field<List<DownloadProgress>>(Field<DownLoadWnd>(r.Window.Frame, "_downLoadWnd"), "_listTask");
                BTSDALib.ChildFrame task = null;
                // Waits until there is exactly one task and its save has left both the waiting and
                // saving states.
                Assert.True(MainWindow.PumpUntil(() => tasks.Count == 1 && (task = tasks[0].TaskBtsdaEx).SaveAsStatuss != BTSDALib.ChildFrame.SaveAsStatus.waitSave
                    && task.SaveAsStatuss != BTSDALib.ChildFrame.SaveAsStatus.savingAs, 60000));
                Assert.Equal(BTSDALib.ChildFrame.SaveAsStatus.SaveasComplete, task.SaveAsStatuss);
                Common.Nda.NdaFile file = BTSDALib.BTSData.OpenNdaFile(task.SaveAsPath);
                Assert.NotNull(file);
                // The file must hold at least 5 records, the count that existed before view data.
                Assert.InRange(file.DataCount(0, 0, 0, 0), 5u, uint.MaxValue);
                file.CloseFile();
                System.IO.File.Delete(task.SaveAsPath);
                // The client starts BTSDAEx on the saved file (from its own folder: the test host's here, so it logs
                // the command line and fails to find it there).
                LogFile.GetInstance().Flush();
                // The command line holds the saved path in quotes followed by "####HANDLE=".
                Assert.Contains("\"" + task.SaveAsPath + "\"####HANDLE=", System.Text.Encoding.UTF8.GetString(System.IO.File.ReadAllBytes(log).Skip((int)logged).ToArray()));
            }
        }

        /// <summary>
        /// BTSDAEx given the argument the main window's view data of channels 1 and 2 on a server at 127.0.0.1 starts it
        /// with (from the client's log: the test host's folder holds no BTSDAEx), whose stand-in has run a test on each,
        /// kept them in bts63 and written their data files.
        /// </summary>
        [MariaDbFact]
        public void BtsdaExOpensTheRecordsOfEachChannelTheViewDataNames()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            // This server shares the fixture's database and writes its data files into dir.
            using (StandIn s = new StandIn(o => { o.DataDir = dir; o.MySqlConnection = "Database=" + MariaDb.Database + ";Data Source=" + MariaDb.Host
                + ";Port=" + _db.Port + ";User Id=" + MariaDb.User + ";Password=" + MariaDb.Password + ";SslMode=None;charset=utf8"; }))
            using (MainWindow w = new MainWindow(s))
            {
                w.LogIn();
                List<Channel> chls = w.Chls;
                List<int> counts = new List<int>();
                // Channels 1 and 2 in turn; the wait below needs 4 records on channel 1 and 6 on
                // channel 2, so their counts differ.
                for (uint chlID = 1; chlID <= 2; chlID++)
                {
                    BtsServer.SimChannel sim;
                    lock (s.Server.Device)
                    {
                        sim = s.Server.Device.FindChannel(chlID);
                        BtsServer.SimStep charge = new BtsServer.SimStep { StepID = 1, Type = BTSPLUS.TStepType.stCCC, Current = 1, CutTime = 36000 };
                        s.Server.Device.StartTest(sim, new List<BtsServer.SimStep> { charge }, 1, 10, s.Server.Device.NewTestID());
                        s.Server.Device.RecordStart(sim, null, "");
                    }
                    Assert.True(MainWindow.PumpUntil(() => { lock (s.Server.Device) { return sim.Data.Count >= 2 + 2 * chlID; } }));
                    lock (s.Server.Device)
                    {
                        sim.Stop();
                        // The count is taken after Stop, under the lock, so it matches the data
                        // file.
                        counts.Add(sim.Data.Count);
                    }
                }
                // sys set > data download: view data in BTSDAEx, which lets it take several channels.
                w.Frame.SysConfig.sysSet.UseBTSDAEx = true;
                LogFile.GetInstance().Flush();
                string log = LogFile.GetInstance().LogFilePath;
                long logged = System.IO.File.Exists(log) ? new System.IO.FileInfo(log).Length : 0;
                // A click and then a ctrl-click select both channels before the menu is opened.
                w.Click(chls[0]);
                w.CtrlClick(chls[1]);
                w.Menu(chls[0], SysConfigParam.RightMenuType.ViewData);
                LogFile.GetInstance().Flush();
                string text = System.Text.Encoding.UTF8.GetString(System.IO.File.ReadAllBytes(log).Skip((int)logged).ToArray());
                // The argument runs from OPENLOCALBYCHL to the end of its log line.
                string arg = text.Substring(text.IndexOf("OPENLOCALBYCHL")).Split('\r', '\n')[0];
                using (BTSDALib.MainFrame frame = new BTSDALib.MainFrame(new[] { arg }))
                {
                    frame.Show();
                    // One child window per channel, in selection order, each with as many grid
                    // rows as that channel recorded.
                    Assert.Equal(counts, frame.MdiChildren.Select(c => ((BTSDALib.ChildFrame)c).GridRecord.RowCount));
                    frame.Close();
                }
            }
            // The folder is deleted only after the server is disposed, once the data files are
            // closed.
            System.IO.Directory.Delete(dir, true);
        }

        [MariaDbFact]
        public void ViewLogListsTheProtectionTheChannelStoppedOnAndTheLogIn()
        {
            // One second back, so a login recorded just as the window opens still passes the time
            // filter.
            DateTime start = DateTime.Now.AddSeconds(-1);
            using (Running r = new Running(_db))
            {
                // -1 means the log window has not been handled yet; the guard on before makes the
                // answer run only once.
                int before = -1, after = -1;
                List<string> users = null;
                // The window opens on the channel before it is protected; the query button asks again.
                Modal.Answer(() => r.Window.Menu(r.Chl, SysConfigParam.RightMenuType.ViewLog), f =>
                {
                    ViewLog wnd = f as ViewLog;
                    if (wnd == null || before != -1)
                    {
                        return false;
                    }
                    ListView dev = Field<ListView>(wnd, "listViewDev");
                    // The window's initial fetch thread must finish before its first count is
                    // read.
                    MainWindow.PumpUntil(() => !Field<Thread>(wnd, "thTimingPush").IsAlive);
                    before = dev.VirtualListSize;
                    // A charge with upper voltage 3.0 is started, and the wait below is for the
                    // channel's log code to become non-zero.
                    BtsServer.SimChannel sim = r.Start(3.0);
                    MainWindow.PumpUntil(() => { lock (r.Server.Device) { return sim.LogCode != 0; } });
                    Field<Button>(wnd, "btnSelect").PerformClick();
                    // The query runs again, and the wait is for its result to fill the device
                    // list.
                    MainWindow.PumpUntil(() => dev.VirtualListSize > 0, 10000);
                    after = dev.VirtualListSize;
                    // Local log entries at or after the start time; sub-item 1 holds the time and
                    // sub-item 2 the user.
                    users = Field<ListView>(wnd, "listViewLocal").Items.Cast<ListViewItem>()
                        .Where(i => DateTime.Parse(i.SubItems[1].Text) >= start).Select(i => i.SubItems[2].Text).ToList();
                    wnd.Close();
                    return true;
                });
                Assert.Equal(0, before);
                Assert.Equal(1, after);
                Assert.Contains("admin", users);
            }
        }
    }
}
