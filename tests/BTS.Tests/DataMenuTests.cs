using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BTS.ChlView;
using BTS.DownLoad;
using Common;
using Common.Nda;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The data jobs from the main window's menus: the channel menu's view data and save as
    /// (MainFrame.OnRigthMenu -> ChlViewRightMenu -> DownLoadWnd -> DownloadTaskItem), the history
    /// view from its tab (InitHisWnd) and the deletion of history data, on a MainFrame watching
    /// the BtsServer stand-in, with the server's database in the private MariaDB.
    /// </summary>
    public class DataMenuTests : IClassFixture<MariaDb>
    {
        private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly MariaDb _db;

        public DataMenuTests(MariaDb db)
        {
            _db = db;
        }

        private static bool PumpUntil(Func<bool> done, int timeoutMs = 60000)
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
            return (T)o.GetType().GetField(name, Inst).GetValue(o);
        }

        /// <summary>
        /// A server of its own: the download task reaches the service's port (8001) and the database
        /// at the server's address, so the stand-in listens on a loopback address of its own and the
        /// database's port there is relayed to the private MariaDB.
        /// </summary>
        private sealed class Server : IDisposable
        {
            public readonly BtsServer.ServerOptions Options = new BtsServer.ServerOptions();
            public readonly BtsServer.BtsServer Stand;
            private readonly TcpListener _relay;

            public Server(MariaDb db, string dataDir, bool local = false)
            {
                Random rnd = new Random();
                Options.IP = local ? "127.0.0.1" : string.Format("127.{0}.{1}.{2}", rnd.Next(1, 250), rnd.Next(1, 250), rnd.Next(2, 250));
                Options.Units = 1;
                Options.DevType = (byte)DevType.type.CBTS24;
                Options.RtPeriodMs = 200;
                Options.Speed = 60;
                Options.DataDir = dataDir;
                // The server on the client's own machine: its database is there, the service on a free port.
                _relay = new TcpListener(IPAddress.Parse(Options.IP), local ? 0 : db.Port);
                _relay.Start();
                if (local)
                {
                    Options.Port = ((IPEndPoint)_relay.LocalEndpoint).Port;
                    _relay.Stop();
                }
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            TcpClient a = _relay.AcceptTcpClient();
                            TcpClient b = new TcpClient(MariaDb.Host, db.Port);
                            Pump(a, b);
                            Pump(b, a);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
                Stand = new BtsServer.BtsServer(Options);
                Stand.Start();
            }

            private static void Pump(TcpClient from, TcpClient to)
            {
                new Thread(() =>
                {
                    try
                    {
                        from.GetStream().CopyTo(to.GetStream());
                    }
                    catch (Exception)
                    {
                    }
                    to.Close();
                }) { IsBackground = true }.Start();
            }

            /// <summary>A charge run on the channel until it has 10 records, then stopped; its test ID.</summary>
            public uint Run(uint chlID, out List<NdaFile.NdaData29> run)
            {
                BtsServer.SimChannel chl;
                uint testID;
                lock (Stand.Device)
                {
                    chl = Stand.Device.FindChannel(chlID);
                    testID = Stand.Device.NewTestID();
                    BtsServer.SimStep charge = new BtsServer.SimStep();
                    charge.StepID = 1;
                    charge.Type = BTSPLUS.TStepType.stCCC;
                    charge.Current = 1;
                    charge.CutTime = 36000;
                    Stand.Device.StartTest(chl, new List<BtsServer.SimStep> { charge }, 1, 10, testID);
                }
                run = null;
                for (int i = 0; i < 200 && run == null; i++)
                {
                    Thread.Sleep(50);
                    lock (Stand.Device)
                    {
                        if (chl.Data.Count >= 10)
                        {
                            chl.Stop();
                            run = new List<NdaFile.NdaData29>(chl.Data.Records);
                        }
                    }
                }
                Assert.NotNull(run);
                return testID;
            }

            public void Dispose()
            {
                Stand.Dispose();
                _relay.Stop();
            }
        }

        /// <summary>The main window watching one server (list view), its device selected; the device's channels.</summary>
        private static MainFrame StartFrame(BtsServer.ServerOptions o, out List<Channel> chls)
        {
            // The window's timers take pool threads while they wait on it (Control.Invoke); the download's socket
            // replies need pool threads of their own, which Mono adds slowly (as DataLeftTests).
            ThreadPool.SetMinThreads(64, 64);
            MainFrame frame = new MainFrame(false, false);
            frame.SysConfig.SvrList = new List<string> { o.IP };
            frame.SysConfig.Authority = SysConfigParam.AuthorityType.BTSServer;
            // The list view: an older cabinet's channels carry no SMBus layout, which the cell views
            // log a failure for at every paint.
            frame.SysConfig.ViewType = SysConfigParam.View_Type.List;
            frame.Show();
            // The first server's client is the current one; the device's channels come with its channel map.
            Client client = frame.DicClient[o.IP];
            client.Port = o.Port.ToString();
            Assert.True(PumpUntil(() => client.LookForChls((DevType.type)o.DevType, o.DevID).Count == 8));
            chls = client.LookForChls((DevType.type)o.DevType, o.DevID).OrderBy(c => c.ChlID).ToList();
            // The user selects the device in the tree.
            NodeEx dev = (NodeEx)typeof(MainFrame).GetMethod("LookForDev", Inst).Invoke(frame, new object[] { o.IP, (DevType.type)o.DevType, o.DevID });
            Field<DevComponents.AdvTree.AdvTree>(frame, "advTree1").SelectedNode = dev;
            return frame;
        }

        /// <summary>
        /// The user closes the window and says yes to the exit question: the program's own close
        /// path (clients, pipe listener and refresh thread stopped). The settings it saves on the
        /// way out are put back as shipped. (As MainFrameTests closes it.)
        /// </summary>
        private static void Close(MainFrame frame)
        {
            string settings = Path.Combine(global::Common.BTS.ConfigDir(), "SysConfigParam.iconf");
            byte[] shipped = File.Exists(settings) ? File.ReadAllBytes(settings) : null;
            try
            {
                Modal.Answer(() => frame.Close(), f => Modal.Reply(f, DialogResult.Yes));
            }
            finally
            {
                if (shipped != null)
                {
                    File.WriteAllBytes(settings, shipped);
                }
                frame.Dispose();
            }
        }

        /// <summary>The user logs in with the main window's login button (admin, who has every right).</summary>
        private static void LogIn(MainFrame frame, string button)
        {
            Modal.Answer(() => typeof(MainFrame).GetMethod(button, Inst).Invoke(frame, new object[] { null, EventArgs.Empty }), f =>
            {
                UserLogin login = f as UserLogin;
                if (login != null)
                {
                    login.UserName = "admin";
                    Field<Control>(login, "txtPwd").Text = "admin";
                    typeof(UserLogin).GetMethod("OnOK", Inst).Invoke(login, null);
                }
                return login != null;
            });
        }

        private static void Menu(MainFrame frame, SysConfigParam.RightMenuType t, Channel chl)
        {
            typeof(MainFrame).GetMethod("OnRigthMenu", Inst).Invoke(frame, new object[] { t, chl, new List<Channel> { chl }, new List<Channel> { chl }, null });
        }

        private static void AssertRecords(string path, List<NdaFile.NdaData29> run)
        {
            using (NdaFile file = new NdaFile())
            {
                file.FilePath = path;
                Assert.True(file.OpenFile(true));
                Assert.True(file.ReadHead());
                Assert.Equal((uint)run.Count, file.DataCount(0, 0, 0, 0));
                file.SeekRead(file.HeadInfo.piMainData.nBegin, SeekOrigin.Begin);
                List<NdaFile.NdaData29> got = file.ReadNda<NdaFile.NdaData29>(run.Count);
                Assert.Equal(run.Select(d => d.nSeq), got.Select(d => d.nSeq));
                Assert.Equal(run.Select(d => d.iVol), got.Select(d => d.iVol));
            }
        }

        [MariaDbFact]
        public void ViewDataFromTheChannelMenuDownloadsTheRunIntoTheDataFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            DownloadTaskItem task = null;
            using (Server s = new Server(_db, dir))
            {
                List<NdaFile.NdaData29> run;
                uint testID = s.Run(3, out run);
                List<Channel> chls;
                MainFrame frame = StartFrame(s.Options, out chls);
                try
                {
                    Channel chl = chls.Single(c => c.ChlID == 3);
                    // The test the server runs on the channel, as the service keeps it.
                    _db.Exec("insert into test (dev_uid,unit_id,chl_id,test_id,start_time) values (@p0,@p1,@p2,@p3,@p4)",
                        ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID), chl.UnitID, chl.ChlID, testID, DateTime.Now);

                    Menu(frame, SysConfigParam.RightMenuType.ViewData, chl);

                    DownLoadWnd wnd = Field<DownLoadWnd>(frame, "_downLoadWnd");
                    Assert.True(wnd.Visible);
                    List<DownloadProgress> tasks = Field<List<DownloadProgress>>(wnd, "_listTask");
                    Assert.True(PumpUntil(() => tasks.Count == 1 && tasks[0].Status != DownloadStatus.type.running && tasks[0].Status != DownloadStatus.type.wait));
                    task = tasks[0].Task;
                    Assert.Equal(DownloadStatus.type.finish, task.Status);
                    Assert.Equal(testID, task.TestID);
                    AssertRecords(task.NdaPath, run);
                }
                finally
                {
                    Close(frame);
                    if (task != null)
                    {
                        File.Delete(task.NdaPath);
                    }
                }
            }
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
        }

        [MariaDbFact]
        public void DeleteHistoryDataRemovesTheFinishedTestsInTheRangeButNotTheRunningOne()
        {
            string ndc = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N") + ".ndc");
            File.WriteAllBytes(ndc, new byte[16]);
            // Deleting history is for the server on the client's own machine (127.0.0.1).
            using (Server s = new Server(_db, Path.GetDirectoryName(ndc), true))
            {
                List<Channel> chls;
                MainFrame frame = StartFrame(s.Options, out chls);
                try
                {
                    uint devUid = ValueValidate.MakeDevUid(s.Options.DevType, s.Options.DevID);
                    DateTime start = DateTime.Now.AddDays(-3);
                    _db.Exec("insert into h_test (dev_uid,unit_id,chl_id,test_id,start_time,end_time,ndc_path) values (@p0,0,1,91,@p1,@p2,@p3)", devUid, start, start.AddHours(1), ndc);
                    // A test still running on its channel (in test) is kept.
                    _db.Exec("insert into h_test (dev_uid,unit_id,chl_id,test_id,start_time,end_time) values (@p0,0,2,92,@p1,@p2)", devUid, start, start.AddHours(1));
                    _db.Exec("insert into test (dev_uid,unit_id,chl_id,test_id,start_time) values (@p0,0,2,92,@p1)", devUid, start);
                    LogIn(frame, "btnLogin_Click");

                    typeof(MainFrame).GetMethod("btnDelHisData_Click", Inst).Invoke(frame, new object[] { null, EventArgs.Empty });
                    MenuBarView.DelHisDataWnd wnd = Field<MenuBarView.DelHisDataWnd>(frame, "_delHisWnd");
                    Assert.True(wnd.Visible);
                    Field<DevComponents.Editors.DateTimeAdv.DateTimeInput>(wnd, "dateTimeInputFrom").Value = DateTime.Now.AddDays(-10);
                    Field<DevComponents.Editors.DateTimeAdv.DateTimeInput>(wnd, "dateTimeInputTo").Value = DateTime.Now.AddDays(-1);
                    // OK asks for the password again (with the right to delete history data).
                    Modal.Answer(() => typeof(MenuBarView.DelHisDataWnd).GetMethod("buttonOK_Click", Inst).Invoke(wnd, new object[] { null, EventArgs.Empty }), f =>
                    {
                        UserLogin login = f as UserLogin;
                        if (login != null)
                        {
                            Field<Control>(login, "txtPwd").Text = "admin";
                            typeof(UserLogin).GetMethod("OnOK", Inst).Invoke(login, null);
                        }
                        return login != null;
                    });
                    Thread del = Field<Thread>(wnd, "_thread");
                    Assert.True(PumpUntil(() => !del.IsAlive, 30000));

                    Assert.False(File.Exists(ndc));
                    Assert.Equal(new[] { "92" }, HisTestIDs(devUid));
                }
                finally
                {
                    Close(frame);
                    File.Delete(ndc);
                }
            }
        }

        private List<string> HisTestIDs(uint devUid)
        {
            System.Data.DataView dv = MySqlHelper.Execute(MariaDb.Host, "select test_id from h_test where dev_uid = " + devUid + " and test_id in (91,92)");
            return dv.Cast<System.Data.DataRowView>().Select(r => Convert.ToString(r["test_id"])).ToList();
        }
    }
}
