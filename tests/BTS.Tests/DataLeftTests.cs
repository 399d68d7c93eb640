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
    /// machine, the BCO, RSS and cycle-pause reports of the channel menu and the history query by
    /// device number, on runs of the BtsServer stand-in with the server's database in the private
    /// MariaDB.
    /// </summary>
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
                    // The task reads finished as it starts copying its file into the folder; the copy is whole once the
                    // download's own file is deleted.
                    Assert.True(PumpUntil(() => !File.Exists(tasks[0].Task.NdaPath)));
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

        /// <summary>
        /// The RSS report's chemistry file as an .xls workbook with the temperature typed as a
        /// number: its depth and voltage columns load as that temperature's curve.
        /// </summary>
        [Fact]
        public void TheChemistryFileLoadsFromAnXlsWithANumericTemperature()
        {
            string xls = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
                ISheet table = book.CreateSheet("chem");
                table.CreateRow(0).CreateCell(0).SetCellValue("DOD");
                table.GetRow(0).CreateCell(1).SetCellValue(25);
                table.CreateRow(1).CreateCell(0).SetCellValue(0.5);
                table.GetRow(1).CreateCell(1).SetCellValue(3.7);
                using (FileStream fs = File.Create(xls))
                {
                    book.Write(fs);
                }

                CurrentView.DodSource source = new CurrentView.DodSource();
                Assert.True(source.LoadDocSource(xls), source.ErrCode);
                CurrentView.DodSourceItem item = Assert.Single(source.DicValue[25]);
                Assert.Equal(new[] { 0.5, 3.7 }, new[] { item.DodValue, item.OcvValue });
            }
            finally
            {
                File.Delete(xls);
            }
        }

        /// <summary>
        /// The BCO report's time in its default clock style keeps whole days in the hours:
        /// 25 h 1 min 1 s is "25:01:01:00".
        /// </summary>
        [Fact]
        public void TheBcoReportsClockTimeCountsHoursPastADay()
        {
            using (CurrentView.BCOReport f = new CurrentView.BCOReport())
            {
                Assert.Equal("25:01:01:00", f.GetDisPlayTime(90061));
            }
        }

        /// <summary>
        /// The RSS report: the resistance at a depth of discharge of a cycle (rest, discharge,
        /// rest), from the chemistry file's open-circuit voltage and the discharge records at that
        /// depth. The file's line runs through the two rests' voltages (depths 20% and 80%), so at
        /// 50% the resistance is the run's drop from the rest into the discharge over its current.
        /// </summary>
        [MariaDbFact]
        public void TheRssReportGivesTheResistanceAtTheDepthOfDischarge()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string chem = Path.Combine(dir, "chem.xlsx");
            string config = Path.Combine(Common.BTS.CurrUserConfigDir(), "Rss.iconf");
            byte[] saved = File.Exists(config) ? File.ReadAllBytes(config) : null;
            try
            {
                using (StandIn s = new StandIn(o => o.Speed = 60))
                {
                    s.Server.Device.DataDir = dir;
                    Channel chl = LoggedIn(s, 1);
                    uint testID;
                    List<BtsServer.SimStep> steps = new List<BtsServer.SimStep> { Step(1, BTSPLUS.TStepType.stREST, 0), Step(2, BTSPLUS.TStepType.stCCD, 1), Step(3, BTSPLUS.TStepType.stREST, 0) };
                    steps[0].CutTime = steps[2].CutTime = 60;
                    steps[1].CutTime = 720;
                    List<NdaFile.NdaData29> run = Run(s.Server, chl, steps, 70, out testID);
                    double vBefore = run.Last(d => d.btStepID == 1).iVol / 10000.0;
                    double vAfter = run.Last(d => d.btStepID == 3).iVol / 10000.0;
                    NdaFile.NdaData29 first = run.First(d => d.btStepID == 2);

                    XSSFWorkbook book = new XSSFWorkbook();
                    ISheet table = book.CreateSheet("chem");
                    table.CreateRow(0).CreateCell(0).SetCellValue("DOD");
                    table.GetRow(0).CreateCell(1).SetCellValue("25");
                    for (int i = 0; i <= 4; i++)
                    {
                        IRow row = table.CreateRow(i + 1);
                        row.CreateCell(0).SetCellValue(i * 0.25);
                        row.CreateCell(1).SetCellValue(vBefore + (vAfter - vBefore) * (i * 0.25 - 0.2) / 0.6);
                    }
                    using (FileStream fs = File.Create(chem))
                    {
                        book.Write(fs);
                    }

                    // The user picks the chemistry file, cycle 1 and 50%, and exports.
                    Modal.Answer(() => Menu("OnMenuRss", new SysConfigParam(), s.Client, new List<Channel> { chl }, "", false), f =>
                    {
                        FileDialog dlg = f.GetType().GetFields(Inst).Select(x => x.GetValue(f)).OfType<FileDialog>().FirstOrDefault();
                        if (dlg != null)
                        {
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Inst).GetValue(dlg)).Text = chem;
                            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Inst).Invoke(dlg, new object[] { null, EventArgs.Empty });
                            return true;
                        }
                        if (!(f is CurrentView.RssExport))
                        {
                            return false;
                        }
                        f.BeginInvoke(new Action(() =>
                        {
                            typeof(CurrentView.RssExport).GetMethod("btnChemID_Click", Inst).Invoke(f, new object[] { null, EventArgs.Empty });
                            Field<Control>(f, "txtCycle").Text = "1";
                            Field<Control>(f, "txtDod").Text = "50";
                            Field<TextBox>(f, "txtExportDir").Text = dir;
                            Field<TextBox>(f, "txtFileName").Text = "rss";
                            typeof(CurrentView.RssExport).GetMethod("btnExport_Click", Inst).Invoke(f, new object[] { null, EventArgs.Empty });
                        }));
                        return true;
                    });

                    IRow rss = Sheet(Path.Combine(dir, "rss.xlsx"), "RSS").GetRow(2);
                    Assert.Equal(string.Format("CH{0}-{1}", chl.UnitID, chl.ChlID), rss.GetCell(1).StringCellValue);
                    // Milliohm, one decimal; 50% lies between two of the run's records (a record's voltage
                    // is taken as its interval began, within 1 milliohm here).
                    Assert.Equal((vBefore - first.iVol / 10000.0) / (-first.iCur / 10000.0) * 1000, rss.GetCell(2).NumericCellValue, 1.0);
                }
            }
            finally
            {
                File.Delete(config);
                if (saved != null)
                {
                    File.WriteAllBytes(config, saved);
                }
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The history view's query by device number: the database's dev_uid is the device type
        /// times 10000 plus the number (the query takes dev_uid % 10000), as the client files it.
        /// </summary>
        [MariaDbFact]
        public void TheHistoryQueryByDeviceNumberFindsThatDevicesTestOnly()
        {
            DateTime start = DateTime.Now.AddHours(-2);
            foreach (int devID in new[] { 7, 8 })
            {
                uint devUid = ValueValidate.MakeDevUid((byte)DevType.type.CBTS24, devID);
                _db.Exec("insert into h_test (dev_uid,unit_id,chl_id,test_id,start_time,end_time,rec_num) values (@p0,0,1,@p1,@p2,@p3,10)", devUid, 700 + devID, start, start.AddHours(1));
                _db.Exec("insert into test_note (dev_uid,unit_id,chl_id,test_id,creator,batch_no,info,update_time) values (@p0,0,1,@p1,'tester','SN-DEV','',@p2)", devUid, 700 + devID, start);
                _db.Exec("insert into barcode_history (dev_uid,unit_id,chl_id,test_id,battery_code) values (@p0,0,1,@p1,'BC-DEV')", devUid, 700 + devID);
            }
            Client client = new Client(MariaDb.Host, null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
            using (HistoryCondition cnd = new HistoryCondition())
            using (HistoryResult result = new HistoryResult())
            {
                cnd.ResultWnd = result;
                result.CndWnd = cnd;
                result.SysConfig = new SysConfigParam();
                cnd.Refresh(client, DevType.type.INVALID);
                cnd.InitSeriplist(new Dictionary<string, Client> { { MariaDb.Host, client } }, result.SysConfig.sysSet.StartModee);
                result.SetServerShow(result.SysConfig.sysSet.StartModee);
                cnd.Show();
                result.Show();
                Field<TextBox>(cnd, "txtDevID").Text = "7";

                result.Query();

                DataGridView grid = Field<DataGridView>(result, "dataGridViewX1");
                Assert.True(PumpUntil(() => grid.RowCount > 0, 30000));
                DataGridViewRow row = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                List<string> cells = row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToList();
                Assert.Contains("707", cells);
                Assert.DoesNotContain("708", cells);
            }
        }
    }
}
