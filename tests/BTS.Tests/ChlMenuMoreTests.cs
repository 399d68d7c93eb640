using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TChStatus = BTSPLUS.TChStatus;
using TStepType = BTSPLUS.TStepType;
using TStepInfo = BTSPLUS.TStepInfo;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The channel menu's cycle start, history continue, reset step, reset barcode, clear flag and
    /// view log chosen on the channels clicked in the main window (MainFrame.OnRigthMenu ->
    /// ChlViewRightMenu.* and their dialogs), on the BtsServer stand-in with the server's database
    /// in a private MariaDB.
    /// </summary>
    public class ChlMenuMoreTests : IClassFixture<MariaDb>, IDisposable
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly MariaDb _db;

        public ChlMenuMoreTests(MariaDb db)
        {
            _db = db;
            Common.MySqlHelper.Port = db.Port.ToString();
            // A server of version 8.0.0 (0x800): history tables by suffix, logs in the data files.
            _db.Exec("delete from db_ver");
            _db.Exec("insert into db_ver (version) values ('800')");
        }

        /// <summary>The client's caches of the server's version and tables are for this database only.</summary>
        public void Dispose()
        {
            foreach (string cache in new[] { "_dicSvrVersion", "_dicTableName" })
            {
                ((System.Collections.IDictionary)typeof(Common.MySql).GetField(cache, Flags).GetValue(null)).Clear();
            }
        }

        private static string TempDir(string name)
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + Guid.NewGuid().ToString("N").Substring(0, 6));
            System.IO.Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>The main window on the stand-in, admin logged in with its login button.</summary>
        private static MainWindow LogIn(StandIn s)
        {
            MainWindow w = new MainWindow(s);
            w.LogIn();
            return w;
        }

        /// <summary>
        /// Runs job; the first visible form of type T it opens (once ready says so) is handed to
        /// onShown. A form not ready within 30 s is closed, so the job ends.
        /// </summary>
        private static void WithDialog<T>(Action job, Action<T> onShown, Func<T, bool> ready = null) where T : Form
        {
            bool done = false;
            DateTime end = DateTime.Now.AddSeconds(30);
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (o, e) =>
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (done || form == null)
                    {
                        return;
                    }
                    if (ready == null || ready(form))
                    {
                        done = true;
                        timer.Stop();
                        onShown(form);
                    }
                    else if (DateTime.Now > end)
                    {
                        form.Close();
                    }
                };
                timer.Start();
                job();
            }
            Assert.True(done, typeof(T).Name + " did not open");
        }

        private static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, Flags).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static void See(MainWindow w, Func<bool> state, int timeoutMs = 20000)
        {
            Assert.NotNull(w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && state(), timeoutMs));
        }

        private static bool Is(Channel chl, TChStatus status)
        {
            return chl.WorkType == (uint)status;
        }

        private static StepItem Item(int id, StepType.type type, string curr)
        {
            StepItem item = new StepItem();
            item.StepID = id;
            item.StepTypee = type;
            item.Limit.limitCurr = curr;
            item.Limit.cutoffVolt = type == StepType.type.CCChg ? "4200" : "2800";
            item.Limit.limitTime = "3600";
            return item;
        }

        private static Step ThreeSteps(int startStepID)
        {
            Step step = new Step();
            step.ListStep.Add(Item(1, StepType.type.CCChg, "1000"));
            step.ListStep.Add(Item(2, StepType.type.CC_DChg, "1000"));
            step.ListStep.Add(Item(3, StepType.type.CCChg, "500"));
            step.StartStepID = startStepID;
            return step;
        }

        /// <summary>A test of charge and discharge steps running in the cabinet on the channel.</summary>
        private static void Running(StandIn s, MainWindow w, Channel chl)
        {
            BtsServer.SimChannel sim = s.Server.Device.FindChannel((uint)chl.ChlID);
            List<BtsServer.SimStep> steps = new List<BtsServer.SimStep>
            {
                new BtsServer.SimStep { StepID = 1, Type = TStepType.stCCC, Current = 1, CutTime = 3600, CutVolt = 4.2 },
                new BtsServer.SimStep { StepID = 2, Type = TStepType.stCCD, Current = 1, CutTime = 3600, CutVolt = 2.8 },
            };
            lock (s.Server.Device)
            {
                s.Server.Device.StartTest(sim, steps, 1, 1, 7);
            }
            See(w, () => Is(chl, TChStatus.esTesting) && chl.StepID == 1);
        }

        [MariaDbFact]
        public void ClearFlagLeavesAPausedChannelIdleAndIsRefusedWhileATestRuns()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = LogIn(s))
            {
                List<Channel> chls = w.Chls;
                Running(s, w, chls[0]);
                w.Menu(chls[0], SysConfigParam.RightMenuType.CLearFlag);
                Assert.Null(w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && !Is(chls[0], TChStatus.esTesting), 1500));

                w.Menu(chls[0], SysConfigParam.RightMenuType.StopSingle);
                See(w, () => Is(chls[0], TChStatus.esPause));
                w.Menu(chls[0], SysConfigParam.RightMenuType.CLearFlag);
                See(w, () => Is(chls[0], TChStatus.esIdle));
            }
        }

        /// <summary>The menu's reset step with the editor's step started at startStepID (its OK).</summary>
        private static void ResetStep(MainWindow w, Channel chl, int startStepID)
        {
            WithDialog<Steps.StepEdit>(
                () => w.Menu(chl, SysConfigParam.RightMenuType.ResetStep),
                wnd =>
                {
                    wnd.SetStep(ThreeSteps(startStepID), false);
                    Click(wnd, "btnStart_Click");
                });
        }

        [MariaDbFact]
        public void ResetStepTakesTheRunningTestToTheEditorsStartStep()
        {
            // The 85-generation cabinet: the client resets its steps (CmdResetStep85).
            using (StandIn s = new StandIn(o => o.DevType = (byte)DevType.type.TYPE_5V100A))
            using (MainWindow w = LogIn(s))
            {
                Channel chl = w.Chls[0];
                Running(s, w, chl);
                ResetStep(w, chl, 3);
                See(w, () => chl.StepID == 3);
                Assert.True(Is(chl, TChStatus.esTesting));
                Assert.Equal(3, s.Server.Device.FindChannel((uint)chl.ChlID).Steps.Count);
            }
        }

        [MariaDbFact]
        public void ResetStepIsNotSentForADeviceTypeItHasNoResetFor()
        {
            // BTSEIS8, the stand-in's own type: SendResetStep only logs that it does not serve it.
            using (StandIn s = new StandIn())
            using (MainWindow w = LogIn(s))
            {
                Channel chl = w.Chls[0];
                Running(s, w, chl);
                ResetStep(w, chl, 2);
                Assert.Null(w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && chl.StepID != 1, 2000));
                Assert.Equal(2, s.Server.Device.FindChannel((uint)chl.ChlID).Steps.Count);
            }
        }
        [MariaDbFact]
        public void ViewLogShowsTheLogTheCabinetKeptBesideTheTestsDataFile()
        {
            string dir = TempDir("jviewlog");
            try
            {
                using (StandIn s = new StandIn(o => o.DataDir = dir))
                using (MainWindow w = LogIn(s))
                {
                    Channel chl = w.Chls[1];
                    Running(s, w, chl);
                    w.Menu(chl, SysConfigParam.RightMenuType.StopSingle);
                    See(w, () => Is(chl, TChStatus.esPause));
                    // The test's data file (written at the stop) and its log: two entries, at records 1 and 2.
                    string ndc = s.Server.Device.FindChannel((uint)chl.ChlID).Data.Path;
                    using (System.IO.BinaryWriter log = new System.IO.BinaryWriter(System.IO.File.Create(Common.Ndc.NdcFile.LogFilePath(ndc))))
                    {
                        log.Write(1u); log.Write(0x1234u); log.Write(1700000000L);
                        log.Write(2u); log.Write(0x1235u); log.Write(1700000060L);
                    }
                    // The window asks for the channel by its shown unit and channel, folded into one
                    // number for these devices: (unit - 1) * 8 + channel.
                    int chlID = (chl.UnitIDDisplay - 1) * 8 + chl.ChlIDDisplay;
                    _db.Exec("insert into test (dev_uid,unit_id,chl_id,test_id,ndc_path) values (@p0,0,@p1,7,@p2)",
                        ValueValidate.MakeDevUid(chl.DevType, chl.DevID), chlID, ndc);

                    List<ViewLog.DevLogItem> shown = null;
                    System.Reflection.FieldInfo rows = typeof(ViewLog).GetField("_listDevLog", Flags);
                    WithDialog<ViewLog>(() => w.Menu(chl, SysConfigParam.RightMenuType.ViewLog),
                        wnd => { shown = (List<ViewLog.DevLogItem>)rows.GetValue(wnd); wnd.Close(); },
                        wnd => ((List<ViewLog.DevLogItem>)rows.GetValue(wnd)).Count > 0);
                    Assert.Equal(new uint[] { 0x1234, 0x1235 }, shown.Select(l => l.LogCode));
                    Assert.Equal(new uint[] { 1, 2 }, shown.Select(l => l.SeqID));
                    Assert.All(shown, l => Assert.Equal(chlID, l.ChlID));
                    Assert.Equal(60, (shown[1].Time - shown[0].Time).TotalSeconds);
                }
            }
            finally
            {
                System.IO.Directory.Delete(dir, true);
            }
        }

        [MariaDbFact]
        public void ResetBarcodeWritesTheEnteredBarcodeToTheChannelsTest()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = LogIn(s))
            {
                Channel chl = w.Chls[2];
                uint uid = ValueValidate.MakeDevUid(chl.DevType, chl.DevID);
                // The channel's test 9, kept in the history table of suffix 20261201 too.
                _db.Exec("create table if not exists h_test20261201 like test");
                _db.Exec("insert into test (dev_uid,unit_id,chl_id,test_id,battery_code,table_name) values (@p0,0,@p1,9,'OLD1','20261201')", uid, chl.ChlID);
                _db.Exec("insert into h_test20261201 (dev_uid,unit_id,chl_id,test_id,battery_code,table_name) values (@p0,0,@p1,9,'OLD1','20261201')", uid, chl.ChlID);

                string opened = null;
                WithDialog<CurrentView.ResetBarcode>(
                    () => w.Menu(chl, SysConfigParam.RightMenuType.ResetBarcode),
                    wnd =>
                    {
                        DataGridView grid = (DataGridView)typeof(CurrentView.ResetBarcode).GetField("dataGridView1", Flags).GetValue(wnd);
                        opened = (string)grid.Rows[0].Cells[2].Value;
                        grid.Rows[0].Cells[2].Value = "NEW2";
                        // The OK asks for the user's password (checked by the server, its reply taken by the main window).
                        Modal.Answer(() => Click(wnd, "btnOK_Click"), MainWindow.Password);
                    });

                Assert.Equal("OLD1", opened);
                Assert.Equal("NEW2", Common.MySql.GetBarcode(chl, 0));
                Assert.Equal("NEW2", Common.MySql.GetBarcode(chl, 9));
            }
        }
            /// <summary>
        /// A finished test's data file as the cabinet left it (test 41 on channel chlID, run in step 2
        /// of three, recorded for 2.5 s), with TestInfo.xml and Step.xml beside it, and its saved
        /// state at the end when es is given.
        /// </summary>
        private static string HistoryFile(string dir, Channel chl, byte[] es)
        {
            string path = System.IO.Path.Combine(dir, "test.ndax");
            BtsServer.SimChannel sim = new BtsServer.SimChannel((uint)chl.ChlID, 0, 1);
            sim.Data = new BtsServer.TestDataFile(path, (byte)chl.DevType, chl.DevID, 0, (byte)chl.ChlID, 41);
            sim.Start(new List<BtsServer.SimStep>
            {
                new BtsServer.SimStep { StepID = 1, Type = TStepType.stCCC, Current = 1, CutTime = 3600 },
                new BtsServer.SimStep { StepID = 2, Type = TStepType.stCCD, Current = 1, CutTime = 3600 },
                new BtsServer.SimStep { StepID = 3, Type = TStepType.stCCC, Current = 0.5, CutTime = 3600 },
            }, 2, 1, 41);
            for (int i = 0; i < 5; i++)
            {
                sim.Tick(0.5);
            }
            sim.Data.Save();
            if (es != null)
            {
                // The saved state, its step index (the first step in the file), CRC-32 and length, the mark.
                using (System.IO.BinaryWriter w = new System.IO.BinaryWriter(new System.IO.FileStream(path, System.IO.FileMode.Append)))
                {
                    w.Write(es);
                    w.Write(1u);
                    w.Write(0u);
                    w.Write((uint)es.Length);
                    w.Write(Common.Ndc.NdcFile.EsMark);
                }
            }
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "TestInfo.xml"), string.Format(
                "<TestInfo><Chl DevUid=\"{0}\" UnitID=\"0\" ChlID=\"{1}\" ChgCurrRange=\"{2}\"/><TestID>41</TestID><StartTime>2026-12-01 08:00:00</StartTime><TestGuid>G41</TestGuid></TestInfo>",
                ValueValidate.MakeDevUid(chl.DevType, chl.DevID), chl.ChlID, chl.ChgCurrRange.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            // The steps the test ran (its step 2 a long charge).
            Step step = ThreeSteps(1);
            step.ListStep[1] = Item(2, StepType.type.CCChg, "200");
            Assert.True(XmlStep.SaveStepFile(System.IO.Path.Combine(dir, "Step.xml"), step, ""));
            return path;
        }

        /// <summary>
        /// OnMenuHisContinue with the data file chosen in its dialog (the file is read as the
        /// dialog's own thread reads it) and its OK; the text of a message box the OK shows is
        /// returned (null: none).
        /// </summary>
        private static string HisContinue(MainWindow w, Channel chl, string path)
        {
            string refusal = null;
            WithDialog<RigthMenuView.HisContinueWnd>(
                () => w.Menu(chl, SysConfigParam.RightMenuType.HisContinue),
                wnd =>
                {
                    ((Control)typeof(RigthMenuView.HisContinueWnd).GetField("txtDataFile", Flags).GetValue(wnd)).Text = path;
                    typeof(RigthMenuView.HisContinueWnd).GetMethod("RunThreadOpenFile", Flags).Invoke(wnd, new object[] { path });
                    Modal.Answer(() => Click(wnd, "btnOK_Click"), f =>
                    {
                        if (f.GetType().Name != "MessageBoxForm") return false;
                        refusal = (string)f.GetType().GetField("msgbox_text", Flags).GetValue(f);
                        return Modal.Reply(f, DialogResult.OK);
                    });
                    if (wnd.DialogResult != DialogResult.OK)
                    {
                        wnd.Close();
                    }
                });
            return refusal;
        }

        [MariaDbFact]
        public void HistoryContinueTakesUpTheDataFilesTestWhereItsSavedStateStood()
        {
            string dir = TempDir("jhis");
            try
            {
                using (StandIn s = new StandIn())
                using (MainWindow w = LogIn(s))
                {
                    Channel chl = w.Chls[3];
                    uint uid = ValueValidate.MakeDevUid(chl.DevType, chl.DevID);
                    // The test as the server's database keeps it: in the history table of suffix 20261202.
                    _db.Exec("create table if not exists h_test20261202 like test");
                    _db.Exec("insert into test (dev_uid,unit_id,chl_id,test_id,table_name) values (@p0,0,@p1,41,'20261202')", uid, chl.ChlID);
                    _db.Exec("insert into h_test20261202 (dev_uid,unit_id,chl_id,test_id,test_guid) values (@p0,0,@p1,41,'G41')", uid, chl.ChlID);

                    // A file without a saved state is refused.
                    Assert.Equal(Common.Resource.Resource.EsDataFailed, HisContinue(w, chl, HistoryFile(dir, chl, null)));
                    Assert.Null(w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && !Is(chl, TChStatus.esIdle), 1500));

                    uint next = Common.MySql.GetMaxTestID("127.0.0.1", chl.DevType, chl.DevID) + 1;
                    Assert.Null(HisContinue(w, chl, HistoryFile(dir, chl, new byte[] { 1, 2, 3, 4 })));
                    See(w, () => Is(chl, TChStatus.esTesting));
                    // The test goes on at the step of the saved state, as the next test of the device.
                    Assert.Equal(2u, chl.StepID);
                    Assert.Equal(next, s.Server.Device.FindChannel((uint)chl.ChlID).TestID);
                }
            }
            finally
            {
                System.IO.Directory.Delete(dir, true);
            }
        }

        [MariaDbFact]
        public void HistoryContinueTellsTheUserWhenTheDataFilesTestInfoCannotBeRead()
        {
            string dir = TempDir("jhis");
            try
            {
                using (StandIn s = new StandIn())
                using (MainWindow w = LogIn(s))
                {
                    Channel chl = w.Chls[3];
                    string path = HistoryFile(dir, chl, new byte[] { 1, 2, 3, 4 });
                    System.IO.File.Delete(System.IO.Path.Combine(dir, "TestInfo.xml"));
                    string told = null;
                    // The user picks the file with the window's select button and names it in the file dialog.
                    WithDialog<RigthMenuView.HisContinueWnd>(
                        () => w.Menu(chl, SysConfigParam.RightMenuType.HisContinue),
                        wnd =>
                        {
                            Modal.Answer(() =>
                            {
                                ((Button)wnd.Controls.Find("btnSelect", true)[0]).PerformClick();
                                MainWindow.PumpUntil(() => told != null);
                            }, f =>
                            {
                                FileDialog dlg = f.GetType().GetFields(Flags).Select(x => x.GetValue(f)).OfType<FileDialog>().FirstOrDefault();
                                if (dlg != null)
                                {
                                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Flags).GetValue(dlg)).Text = path;
                                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Flags).Invoke(dlg, new object[] { null, EventArgs.Empty });
                                    return true;
                                }
                                if (f.GetType().Name != "MessageBoxForm") return false;
                                told = (string)f.GetType().GetField("msgbox_text", Flags).GetValue(f);
                                return Modal.Reply(f, DialogResult.OK);
                            });
                            wnd.Close();
                        });
                    Assert.Equal(Common.Resource.Resource.getTestInfoFailed, told);
                }
            }
            finally
            {
                System.IO.Directory.Delete(dir, true);
            }
        }
            /// <summary>OnMenuCycleStart, its question answered Yes; the text of the first message box.</summary>
        private static string CycleStart(MainWindow w, Channel chl)
        {
            string text = null;
            Modal.Answer(() => w.Menu(chl, SysConfigParam.RightMenuType.CycleStart), f =>
            {
                if (f.GetType().Name != "MessageBoxForm") return false;
                text = text ?? (string)f.GetType().GetField("msgbox_text", Flags).GetValue(f);
                return Modal.Reply(f, DialogResult.Yes);
            });
            return text;
        }

        [MariaDbFact]
        public void CycleStartRunsTheChannelsLastTestAgainWithTheStepsTheServerKept()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = LogIn(s))
            {
                List<Channel> chls = w.Chls;
                Channel chl = chls[4];
                uint uid = ValueValidate.MakeDevUid(chl.DevType, chl.DevID);
                // The channel's last test 50, started at step 2, kept in the tables of suffix 20261203:
                // its steps one row a step (the step's TStepInfo, URL-encoded).
                _db.Exec("create table if not exists h_test20261203 like test");
                _db.Exec("create table if not exists h_bts85_step20261203 like bts_step_modify85");
                _db.Exec("insert into test (dev_uid,unit_id,chl_id,test_id,step_id,battery_code,table_name) values (@p0,0,@p1,50,2,'C50','20261203')", uid, chl.ChlID);
                _db.Exec("insert into h_test20261203 (dev_uid,unit_id,chl_id,test_id,step_id) values (@p0,0,@p1,50,2)", uid, chl.ChlID);
                Step last = ThreeSteps(2);
                last.ListStep[1] = Item(2, StepType.type.CCChg, "200");
                foreach (StepItem item in last.ListStep)
                {
                    TStepInfo.Builder info = Proto.ProtoStep.StepItemToProto(item, 0);
                    info.StepID = (uint)item.StepID;
                    info.StepType = (TStepType)item.StepTypee;
                    string url = Proto.ProtoStep.UrlEncodeBytes(info.Build().ToByteArray());
                    _db.Exec("insert into h_bts85_step20261203 (dev_uid,chl_id,test_id,step_data) values (@p0,@p1,50,@p2)",
                        uid, chl.ChlID, System.Text.Encoding.ASCII.GetBytes(url));
                }

                // A channel that has run no test has none to run again.
                Assert.Equal(Common.Resource.Resource.noHisTestCycleStart, CycleStart(w, chls[5]));

                Assert.Equal(Common.Resource.Resource.makesureCycleStart, CycleStart(w, chl));
                See(w, () => Is(chl, TChStatus.esTesting));
                Assert.Equal(2u, chl.StepID);
                Assert.Equal(new uint[] { 1, 2, 3 }, s.Server.Device.FindChannel((uint)chl.ChlID).Steps.Select(st => st.StepID));
                Assert.Equal(TChStatus.esIdle, s.Server.Device.FindChannel((uint)chls[5].ChlID).Status);
            }
        }
    }
}
