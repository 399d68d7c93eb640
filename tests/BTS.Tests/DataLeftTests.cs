using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BTS.DownLoad;
using Common;
using Common.Nda;
using Network;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The data jobs left after the first tests: save as data file on the server of the client's own
    /// machine, and the BCO, RSS and cycle-pause reports of the channel menu, on runs of the BtsServer
    /// stand-in with the server's database in the private MariaDB.
    /// </summary>
    [Collection("MainFrame")]
    public class DataLeftTests : IClassFixture<MariaDb>
    {
        private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly MariaDb _db;

        public DataLeftTests(MariaDb db)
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

        /// <summary>The steps run on the channel until it has count records, as the service keeps the test (test, h_test.ndc_path).</summary>
        private List<NdaFile.NdaData29> Run(BtsServer.BtsServer server, Channel chl, List<BtsServer.SimStep> steps, int count, out uint testID)
        {
            BtsServer.SimChannel sim;
            lock (server.Device)
            {
                sim = server.Device.FindChannel((uint)chl.ChlID);
                testID = server.Device.NewTestID();
                server.Device.StartTest(sim, steps, 1, 10, testID);
            }
            List<NdaFile.NdaData29> run = null;
            for (int i = 0; i < 1200 && run == null; i++)
            {
                Thread.Sleep(50);
                lock (server.Device)
                {
                    if (sim.Data.Count >= count)
                    {
                        sim.Stop();
                        run = new List<NdaFile.NdaData29>(sim.Data.Records);
                    }
                }
            }
            Assert.NotNull(run);
            uint devUid = ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID);
            DateTime start = DateTime.Now.AddMinutes(-10);
            _db.Exec("insert into test (dev_uid,unit_id,chl_id,test_id,start_time) values (@p0,@p1,@p2,@p3,@p4)", devUid, chl.UnitID, chl.ChlID, testID, start);
            _db.Exec("insert into h_test (dev_uid,unit_id,chl_id,test_id,start_time,ndc_path) values (@p0,@p1,@p2,@p3,@p4,@p5)", devUid, chl.UnitID, chl.ChlID, testID, start, sim.Data.Path);
            return run;
        }

        private static BtsServer.SimStep Step(uint id, BTSPLUS.TStepType type, double current)
        {
            BtsServer.SimStep s = new BtsServer.SimStep();
            s.StepID = id;
            s.Type = type;
            s.Current = current;
            s.CutTime = 36000;
            return s;
        }

        private static void LogIn(MainFrame frame)
        {
            Modal.Answer(() => typeof(MainFrame).GetMethod("btnLogin_Click", Inst).Invoke(frame, new object[] { null, EventArgs.Empty }), f =>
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

        private static void Close(MainFrame frame, byte[] shipped)
        {
            string settings = Path.Combine(global::Common.BTS.ConfigDir(), "SysConfigParam.iconf");
            try
            {
                Modal.Answer(() => frame.Close(), f => Modal.Reply(f, DialogResult.Yes));
            }
            finally
            {
                File.WriteAllBytes(settings, shipped);
                frame.Dispose();
            }
        }

        private static ISheet Sheet(string xlsx, string name)
        {
            using (FileStream fs = File.OpenRead(xlsx))
            {
                return new XSSFWorkbook(fs).GetSheet(name);
            }
        }

        /// <summary>
        /// Save as data file on the server of the client's own machine: the download task asks the
        /// service for the versions on its fixed port (8001), so the stand-in listens there.
        /// </summary>
        [MariaDbFact]
        public void SaveAsNdaOnTheLocalServerWritesTheRunsRecordsIntoTheChosenFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The download session's socket replies come on pool threads, which the main window's
            // timers take while they wait on the window (Control.Invoke); Mono adds pool threads
            // slowly, so without a larger pool the replies wait past the task's 20 s watch.
            ThreadPool.SetMinThreads(64, 64);
            byte[] shipped = File.ReadAllBytes(Path.Combine(global::Common.BTS.ConfigDir(), "SysConfigParam.iconf"));
            string lastPath = BTSAuto.Read("SaveAsPath");
            BtsServer.ServerOptions o = new BtsServer.ServerOptions();
            o.Units = 1;
            o.RtPeriodMs = 200;
            o.Speed = 60;
            o.DevType = (byte)DevType.type.CBTS24;
            o.DataDir = Path.Combine(dir, "server");
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(o))
            {
                server.Start();
                MainFrame frame = new MainFrame(false, false);
                try
                {
                    frame.SysConfig.ViewType = SysConfigParam.View_Type.List;
                    frame.SysConfig.sysSet.UseBTSDAEx = false;
                    frame.Show();
                    Client client = frame.DicClient["127.0.0.1"];
                    Assert.True(PumpUntil(() => client.LookForChls(DevType.type.CBTS24, o.DevID).Count == 8));
                    Channel chl = client.LookForChls(DevType.type.CBTS24, o.DevID).OrderBy(c => c.ChlID).First();
                    uint testID;
                    List<NdaFile.NdaData29> run = Run(server, chl, new List<BtsServer.SimStep> { Step(1, BTSPLUS.TStepType.stCCC, 1) }, 10, out testID);
                    LogIn(frame);

                    Modal.Answer(() => typeof(MainFrame).GetMethod("OnRigthMenu", Inst).Invoke(frame, new object[] { SysConfigParam.RightMenuType.SaveAsNda, chl, new List<Channel> { chl }, new List<Channel> { chl }, null }), f =>
                    {
                        FolderBrowserDialog dlg = f.GetType().GetField("owner", Inst)?.GetValue(f) as FolderBrowserDialog;
                        if (dlg != null)
                        {
                            dlg.SelectedPath = dir;
                            f.DialogResult = DialogResult.OK;
                        }
                        return dlg != null;
                    });

                    List<DownloadProgress> tasks = Field<List<DownloadProgress>>(Field<DownLoadWnd>(frame, "_downLoadWnd"), "_listTask");
                    Assert.True(PumpUntil(() => tasks.Count == 1 && tasks[0].Task != null && tasks[0].Status != DownloadStatus.type.running && tasks[0].Status != DownloadStatus.type.wait));
                    Assert.Equal(DownloadStatus.type.finish, tasks[0].Task.Status);
                    using (NdaFile file = new NdaFile())
                    {
                        file.FilePath = Assert.Single(Directory.GetFiles(dir, "*.nda"));
                        Assert.True(file.OpenFile(true));
                        Assert.True(file.ReadHead());
                        // The versions the service gave, then every record of the run.
                        Assert.True(file.HeadInfo.piVersion.nLen > 0);
                        Assert.Equal((uint)run.Count, file.DataCount(0, 0, 0, 0));
                        file.SeekRead(file.HeadInfo.piMainData.nBegin, SeekOrigin.Begin);
                        Assert.Equal(run.Select(d => d.iVol), file.ReadNda<NdaFile.NdaData29>(run.Count).Select(d => d.iVol));
                    }
                }
                finally
                {
                    Close(frame, shipped);
                    BTSAuto.Write("SaveAsPath", lastPath);
                    Directory.Delete(dir, true);
                }
            }
        }

        /// <summary>The admin logged in on the stand-in's client (as ReportTests does); the device's channel of that index.</summary>
        private static Channel LoggedIn(StandIn s, int index)
        {
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
            SysConfigParam config = new SysConfigParam();
            config.Authority = SysConfigParam.AuthorityType.BTSServer;
            using (UserLogin wnd = new UserLogin(s.Client, "admin", UserLogin.type.Login, config))
            {
                wnd.UserName = "admin";
                Field<Control>(wnd, "txtPwd").Text = "admin";
                typeof(UserLogin).GetMethod("OnOK", Inst).Invoke(wnd, null);
                NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.getPopedom && x.Msg3 == wnd);
                BTSCS.PacketGetPopedomResp.UGroupInfo group = Assert.Single((List<BTSCS.PacketGetPopedomResp.UGroupInfo>)e.Msg1);
                group.Popedom = UserLogin.BackwardSolutionlPepodomCode(group.Popedom);
                s.Client.SetUserLoginSuccess(group, Assert.Single((List<BTSCS.PacketGetPopedomResp.UserInfo>)e.Msg2));
            }
            return s.Client.LookForChls((DevType.type)s.Options.DevType, s.Options.DevID).OrderBy(c => c.ChlID).ElementAt(index);
        }

        private static void Menu(string name, params object[] args)
        {
            typeof(MainFrame).Assembly.GetType("BTS.ChlViewRightMenu").GetMethod(name, BindingFlags.Static | BindingFlags.Public).Invoke(null, args);
        }

        /// <summary>
        /// The BCO report's rest mode: a row per rest record of the run, under the channel's and
        /// the titles' rows, with the record's current and voltage.
        /// </summary>
        [MariaDbFact]
        public void TheBcoReportGivesARowPerRestRecord()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (StandIn s = new StandIn())
                {
                    s.Server.Device.DataDir = dir;
                    Channel chl = LoggedIn(s, 0);
                    uint testID;
                    List<NdaFile.NdaData29> run = Run(s.Server, chl, new List<BtsServer.SimStep> { Step(1, BTSPLUS.TStepType.stREST, 0) }, 10, out testID);

                    Modal.Answer(() => Menu("OnMenuBCO", new SysConfigParam(), s.Client, new List<Channel> { chl }, true), f =>
                    {
                        if (!(f is CurrentView.BCOReport))
                        {
                            return false;
                        }
                        Field<RadioButton>(f, "rbtnReset").Checked = true;
                        Field<TextBox>(f, "txtExportDir").Text = dir;
                        Field<TextBox>(f, "txtFileName").Text = "bco";
                        typeof(CurrentView.BCOReport).GetMethod("btnExport_Click", Inst).Invoke(f, new object[] { null, EventArgs.Empty });
                        return true;
                    });

                    ISheet sheet = Sheet(Path.Combine(dir, "bco.xlsx"), "Time");
                    // Row 6 names the channel, row 7 the columns (time, current, voltage, energy, capacity).
                    Assert.Equal(8 + run.Count - 1, sheet.LastRowNum);
                    Assert.Equal(run.Select(d => d.iVol / 10000.0), Enumerable.Range(8, run.Count).Select(r => Math.Round(sheet.GetRow(r).GetCell(2).NumericCellValue, 4)));
                    Assert.All(Enumerable.Range(8, run.Count), r => Assert.Equal(0, sheet.GetRow(r).GetCell(1).NumericCellValue));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The cycle-pause report lists the online channels in a cycle state; a channel testing on
        /// the server is in none (the server's states hold no cycle), so under the head rows the
        /// report goes straight on to its notes.
        /// </summary>
        [MariaDbFact]
        public void TheCyclePauseReportLeavesOutAChannelThatIsTesting()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string xlsx = Path.Combine(dir, "pause.xlsx");
            try
            {
                using (StandIn s = new StandIn())
                {
                    s.Server.Device.DataDir = dir;
                    Channel chl = LoggedIn(s, 0);
                    lock (s.Server.Device)
                    {
                        s.Server.Device.StartTest(s.Server.Device.FindChannel((uint)chl.ChlID), new List<BtsServer.SimStep> { Step(1, BTSPLUS.TStepType.stCCC, 1) }, 1, 10, s.Server.Device.NewTestID());
                    }
                    Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RtData && chl.WorkTypee == WorkType.type.Running));

                    // The user names the file in the save dialog.
                    Modal.Answer(() => Menu("OnCyclePauseReport", new SysConfigParam(), s.Client, null, "test"), f =>
                    {
                        FileDialog dlg = f.GetType().GetFields(Inst).Select(x => x.GetValue(f)).OfType<FileDialog>().FirstOrDefault();
                        if (dlg != null)
                        {
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Inst).GetValue(dlg)).Text = xlsx;
                            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Inst).Invoke(dlg, new object[] { null, EventArgs.Empty });
                        }
                        return dlg != null;
                    });

                    ISheet sheet = Sheet(xlsx, "sheet1");
                    Assert.Equal("循环通道暂停登记表", sheet.GetRow(0).GetCell(0).StringCellValue);
                    Assert.Equal("序号", sheet.GetRow(5).GetCell(0).StringCellValue);
                    Assert.Equal("填写说明：", sheet.GetRow(7).GetCell(1).StringCellValue);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
