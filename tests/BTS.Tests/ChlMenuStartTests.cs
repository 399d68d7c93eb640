/*
 * Drives the channel menu's start paths against a StandIn server and checks each start in the
 * channel's real-time data. Every test first logs in as admin so the menu has rights. It then
 * opens a start dialog (single, floor, all, channel copy, MB), fills its private members through
 * reflection, and presses its start. Finally it waits on network events until the target channels
 * report the testing status while the others stay idle. WithDialog polls the open forms on a
 * WinForms timer, which lets a test reach a modal dialog while the call that showed it is still
 * blocked in ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BTSCS;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The channel menu's starts (ChlViewRightMenu.StartStop and ChlViewRightMenu.CopyLockMap: OnMenuStartSingle, OnMenuStartFloor ...)
    /// with their dialogs, on the BtsServer stand-in, each seen in the channel's real-time data;
    /// the menu's own items chosen on the channels clicked in the main window.
    /// </summary>
    public class ChlMenuStartTests
    {
        /// <summary>
        /// Most handlers, controls and fields driven here are private, so every reflection lookup
        /// needs both NonPublic and Public instance members.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>The channels of the stand-in's device, with the admin logged in (the menu's rights).</summary>
        private static List<Channel> LogIn(StandIn s)
        {
            // The channel map must have arrived first, so that LookForChls at the end returns the
            // device's channels.
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
            SysConfigParam config = new SysConfigParam();
            config.Authority = SysConfigParam.AuthorityType.BTSServer;
            using (UserLogin wnd = new UserLogin(s.Client, "admin", UserLogin.type.Login, config))
            {
                wnd.UserName = "admin";
                ((Control)typeof(UserLogin).GetField("txtPwd", Flags).GetValue(wnd)).Text = "admin";
                // OnOK is invoked directly, so the window is never shown. Its answer comes back as
                // a getPopedom event carrying the window in Msg3, which is how the next line picks
                // out the reply to this login.
                typeof(UserLogin).GetMethod("OnOK", Flags).Invoke(wnd, null);
                NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.getPopedom && x.Msg3 == wnd);
                Assert.NotNull(e);
                // As MainFrame.PopedomPrtEvents does with the server's answer.
                s.Client.SetUserLoginSuccess(((List<PacketGetPopedomResp.UGroupInfo>)e.Msg1)[0],
                    ((List<PacketGetPopedomResp.UserInfo>)e.Msg2)[0]);
            }
            // Sorting by ChlID keeps the callers' indexes stable: chls[0] is the lowest channel
            // number, chls[1] the next, and so on.
            return s.Client.LookForChls((DevType.type)s.Options.DevType, s.Options.DevID).OrderBy(c => c.ChlID).ToList();
        }

        /// <summary>
        /// Builds the device-level tree node that AllStart and MBStartUpWnd take as their Node. It
        /// is marked online and points at the StandIn device's type and ID.
        /// </summary>
        private static NodeEx DeviceNode(StandIn s)
        {
            NodeEx node = new NodeEx();
            node.NodeType = NodeEx.type.device;
            node.DeviceType = (DevType.type)s.Options.DevType;
            node.DevID = s.Options.DevID;
            node.IsOnline = true;
            node.SvrIP = "127.0.0.1";
            return node;
        }

        /// <summary>
        /// Step 1 is a constant-current charge and step 2 a constant-current discharge. A channel
        /// started with this step reports StepID 1 first, which the single-start test checks. The
        /// limits are kept as strings, as StepItem.Limit holds them.
        /// </summary>
        private static Step TwoSteps()
        {
            Step step = new Step();
            StepItem chg = new StepItem { StepID = 1, StepTypee = StepType.type.CCChg };
            chg.Limit.limitCurr = "1000";
            chg.Limit.cutoffVolt = "4200";
            chg.Limit.limitTime = "3600";
            StepItem dchg = new StepItem { StepID = 2, StepTypee = StepType.type.CC_DChg };
            dchg.Limit.limitCurr = "1000";
            dchg.Limit.cutoffVolt = "2800";
            dchg.Limit.limitTime = "3600";
            step.ListStep.Add(chg);
            step.ListStep.Add(dchg);
            return step;
        }

        /// <summary>
        /// Runs <paramref name="onShown"/> once on the first modal form of type T that opens while
        /// <paramref name="job"/> runs (the job's own ShowDialog loop runs the timer).
        /// </summary>
        private static void WithDialog<T>(Action job, Action<T> onShown) where T : Form
        {
            // Match-all overload: the first visible form of type T is taken.
            WithDialog<T>(f => true, job, onShown);
        }

        /// <summary>
        /// The timer is a WinForms timer, so its ticks are dispatched by the message loop that the
        /// modal ShowDialog inside job runs. That lets onShown act on the dialog while job is still
        /// blocked. If job never enters a message loop, no tick fires, done stays false, and the
        /// final Assert fails.
        /// </summary>
        private static void WithDialog<T>(Func<T, bool> match, Action job, Action<T> onShown) where T : Form
        {
            bool done = false;
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += (o, e) =>
                {
                    // Visible skips forms that are created but not yet shown. The match lets a
                    // nested call leave out the outer dialog, which is also open.
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && match(f));
                    if (done || form == null)
                    {
                        return;
                    }
                    // done is set and the timer stopped before onShown runs, because onShown may
                    // show another modal (the refusal test's MessageBox). That modal's loop would
                    // otherwise keep ticking into this handler again.
                    done = true;
                    timer.Stop();
                    onShown(form);
                };
                timer.Start();
                job();
            }
            // Reached after job returns, which happens once onShown has closed the dialog.
            Assert.True(done, typeof(T).Name + " did not open");
        }

        [Fact]
        public void StartSingleSendsTheEditorsStepAndTheChannelTests()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = new MainWindow(s))
            {
                // MainWindow's LogIn gives the client the admin's rights before any menu item is
                // chosen.
                w.LogIn();
                Channel chl = w.Chls[0];

                WithDialog<Steps.StepEdit>(
                    () => w.Menu(chl, SysConfigParam.RightMenuType.StartSingle),
                    wnd =>
                    {
                        wnd.SetStep(TwoSteps(), false);
                        // The sender is null and the args empty, as when the button is clicked
                        // with no event data the handler needs.
                        typeof(Steps.StepEdit).GetMethod("btnStart_Click", Flags).Invoke(wnd, new object[] { null, EventArgs.Empty });
                    });

                // The predicate reads the channel's state on each event, so it matches the first
                // real-time packet after the channel switched to testing.
                Assert.NotNull(w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData
                    && chl.WorkType == (uint)BTSPLUS.TChStatus.esTesting));
                // TwoSteps numbers the charge step 1, so a fresh start reports step 1.
                Assert.Equal(1u, chl.StepID);
            }
        }

        [Fact]
        public void ViewLogsLocalTabNamesTheLogInAndTheStartAndStopFromTheChannelMenu()
        {
            // A second's margin before the test, so log entries written at its very start still
            // pass the time filter below.
            DateTime from = DateTime.Now.AddSeconds(-1);
            using (StandIn s = new StandIn())
            using (MainWindow w = new MainWindow(s))
            {
                w.LogIn();
                Channel chl = w.Chls[0];
                WithDialog<Steps.StepEdit>(() => w.Menu(chl, SysConfigParam.RightMenuType.StartSingle), wnd =>
                {
                    wnd.SetStep(TwoSteps(), false);
                    typeof(Steps.StepEdit).GetMethod("btnStart_Click", Flags).Invoke(wnd, new object[] { null, EventArgs.Empty });
                });
                Assert.NotNull(w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && chl.WorkType == (uint)BTSPLUS.TChStatus.esTesting));
                w.Menu(chl, SysConfigParam.RightMenuType.StopSingle);

                List<string> events = null;
                WithDialog<ViewLog>(() => w.Menu(chl, SysConfigParam.RightMenuType.ViewLog), wnd =>
                {
                    // SubItems[1] holds the entry's time and SubItems[3] its text. The time filter
                    // drops entries that earlier runs left in the same local log.
                    events = ((ListView)typeof(ViewLog).GetField("listViewLocal", Flags).GetValue(wnd)).Items.Cast<ListViewItem>()
                        .Where(i => DateTime.Parse(i.SubItems[1].Text) >= from).Select(i => i.SubItems[3].Text).ToList();
                    wnd.Close();
                });
                // The login entry names the user through the UserLoginWithName format.
                Assert.Contains(string.Format(Common.Resource.Resource1.UserLoginWithName, "admin"), events);
                Assert.Contains(Common.Resource.Resource.singleStart, events);
                Assert.Contains(Common.Resource.Resource.singleStop, events);
            }
        }

        private static BarcodeDefine Barcode(Channel chl, string code)
        {
            // A BarcodeDefine addresses one channel by device type, device ID, unit and channel
            // number.
            return new BarcodeDefine { DevType = (byte)chl.DevType, DevID = chl.DevID, UnitID = chl.UnitID, ChlID = chl.ChlID, Barcode = code };
        }

        [Fact]
        public void StartFloorStartsTheFloorsChannelsTheDialogHandsOver()
        {
            using (StandIn s = new StandIn())
            {
                List<Channel> chls = LogIn(s);
                Channel floor = chls[1];
                // What StartFloor's OnStartClick raises StartByFloor with (its layer files read).
                Steps.StartEvent e = new Steps.StartEvent();
                e.Stepp = TwoSteps();
                e.ListBarcode = new List<BarcodeDefine> { Barcode(floor, "F1") };
                e.Client = s.Client;
                e.DevTypee = floor.DevType;
                e.DevID = floor.DevID;
                // The floor dialog is skipped. Its StartByFloor handler is looked up by name in
                // MainFrame's assembly and invoked statically, with a fresh StartFloor as sender
                // and the event built above.
                typeof(MainFrame).Assembly.GetType("BTS.ChlViewRightMenu").GetMethod("Wnd_StartByFloor", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { new StartFloor(), e });

                Assert.NotNull(s.WaitFor(x => x.MsgType == NetEvent.type.RecRtData
                    && floor.WorkType == (uint)BTSPLUS.TChStatus.esTesting));
                // Only the channel listed in ListBarcode may start, so its neighbour must stay
                // idle.
                Assert.Equal((uint)BTSPLUS.TChStatus.esIdle, chls[0].WorkType);
            }
        }

        [Fact]
        public void StartAllStartsTheCabinetsChannelsThatHaveABarcode()
        {
            using (StandIn s = new StandIn())
            {
                List<Channel> chls = LogIn(s);
                SysConfigParam config = new SysConfigParam();
                // A temporary forms folder ending in a separator. It is deleted at the end of the
                // test.
                config.sysSet.DefaultFormPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "jstart_form") + System.IO.Path.DirectorySeparatorChar;
                using (BTS.RigthMenuView.StepEditAndView.AllStart wnd = new BTS.RigthMenuView.StepEditAndView.AllStart())
                {
                    wnd.chl = chls[0];
                    wnd.Node = DeviceNode(s);
                    wnd.SysConfig = config;
                    wnd.Client = s.Client;
                    wnd.listAllChl = chls;
                    // The formation name is set directly, because btnAllStart_Click refuses an
                    // empty one (see the next test).
                    typeof(BTS.RigthMenuView.StepEditAndView.AllStart).GetField("strFormationName", Flags).SetValue(wnd, "F1");
                    Step step = TwoSteps();
                    step.StepFileName = "test.xml";
                    // The start btnAllStart_Click runs after its checks: barcodes keyed by channel number.
                    object sent = typeof(BTS.RigthMenuView.StepEditAndView.AllStart).GetMethod("SendStartStep", Flags)
                        .Invoke(wnd, new object[] { step, new Dictionary<int, string> { { 1, "A1" }, { 3, "A3" } } });
                    // SendStartStep returns a bool, and true is expected once the start has been
                    // sent.
                    Assert.True((bool)sent);
                }

                Assert.NotNull(s.WaitFor(x => x.MsgType == NetEvent.type.RecRtData
                    && chls[0].WorkType == (uint)BTSPLUS.TChStatus.esTesting && chls[2].WorkType == (uint)BTSPLUS.TChStatus.esTesting));
                Assert.Equal((uint)BTSPLUS.TChStatus.esIdle, chls[1].WorkType);
                System.IO.Directory.Delete(config.sysSet.DefaultFormPath, true);
            }
        }

        [Fact]
        public void StartAllRefusesAnEmptyFormationNameAndStartsNothing()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = new MainWindow(s))
            {
                w.LogIn();
                List<Channel> chls = w.Chls;
                string refusal = null;
                // Nested dialogs: the outer call catches AllStart. Inside its onShown, the inner
                // call presses start and catches the refusal box. Closing the box and then
                // AllStart unwinds both modal loops in turn.
                WithDialog<BTS.RigthMenuView.StepEditAndView.AllStart>(
                    () => w.Menu(chls[0], SysConfigParam.RightMenuType.StartAll),
                    wnd => WithDialog<Form>(f => f != wnd && f.Modal,
                        () => typeof(BTS.RigthMenuView.StepEditAndView.AllStart).GetMethod("btnAllStart_Click", Flags).Invoke(wnd, new object[] { null, EventArgs.Empty }),
                        box =>
                        {
                            // Mono's MessageBox form keeps its text in msgbox_text.
                            refusal = (string)box.GetType().GetField("msgbox_text", Flags).GetValue(box);
                            box.Close();
                            wnd.Close();
                        }));

                // The refusal text is the FormationName resource and the cannotBeEmpty resource
                // joined by one space.
                Assert.Equal(Common.Resource.Resource.FormationName + " " + Common.Resource.Resource.cannotBeEmpty, refusal);
                // No start may be sent: the wait of 1500 ms for successSendStart must end empty.
                Assert.Null(w.WaitFor(x => x.MsgType == NetEvent.type.successSendStart, 1500));
                Assert.All(chls, c => Assert.Equal((uint)BTSPLUS.TChStatus.esIdle, c.WorkType));
            }
        }

        [Fact]
        public void ChannelCopyStartsTheEditorsStepOnTheChannelsCopiedTo()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = new MainWindow(s))
            {
                w.LogIn();
                List<Channel> chls = w.Chls;
                Channel from = chls[0];

                WithDialog<Steps.StepEdit>(
                    () => w.Menu(from, SysConfigParam.RightMenuType.ChlCopy),
                    wnd =>
                    {
                        wnd.SetStep(TwoSteps(), false);
                        // The targets as StepCopyChl hands them back into the editor's list.
                        wnd.ListCopyChl.Add(chls[2]);
                        wnd.ListCopyChl.Add(chls[3]);
                        typeof(Steps.StepEdit).GetMethod("btnStart_Click", Flags).Invoke(wnd, new object[] { null, EventArgs.Empty });
                    });

                Assert.NotNull(w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData
                    && chls[2].WorkType == (uint)BTSPLUS.TChStatus.esTesting && chls[3].WorkType == (uint)BTSPLUS.TChStatus.esTesting));
                // The copy starts only the listed targets; the channel whose menu was used stays
                // idle.
                Assert.Equal((uint)BTSPLUS.TChStatus.esIdle, from.WorkType);
            }
        }

        /// <summary>
        /// Copying the step of an online channel whose lower machine speaks English is refused
        /// while the client speaks Chinese: the editor does not open.
        /// </summary>
        [Fact]
        public void ChannelCopyIsRefusedOnAChannelOfALowerMachineOfAnotherLanguage()
        {
            // EnglishXwj makes the StandIn's lower machine report English, while the client runs
            // in Chinese.
            using (StandIn s = new StandIn(o => o.EnglishXwj = true))
            using (MainWindow w = new MainWindow(s))
            using (Timer timer = new Timer { Interval = 100 })
            {
                w.LogIn();
                Channel chl = w.Chls[0];
                Assert.True(chl.IsOnline);
                bool opened = false;
                timer.Tick += (o, e) =>
                {
                    foreach (Steps.StepEdit wnd in Application.OpenForms.OfType<Steps.StepEdit>().ToList())
                    {
                        opened = true;
                        wnd.Close();
                    }
                };
                timer.Start();

                w.Menu(chl, SysConfigParam.RightMenuType.ChlCopy);
                Assert.False(opened, "the step editor opened");
            }
        }

        /// <summary>A row of the MB barcode file as MBStartUpWnd reads it (its internal BarCodeContent).</summary>
        private static object BarCodeContent(System.Collections.IList list, Channel chl, string code, bool valid)
        {
            // The row type is taken from the list's generic argument, so no type name is needed.
            // Activator is told to allow a non-public constructor.
            Type t = list.GetType().GetGenericArguments()[0];
            object row = Activator.CreateInstance(t, true);
            // The device, unit and channel are stored as strings; only ChannelValidity is a bool.
            t.GetProperty("DevNumbel").SetValue(row, chl.DevID.ToString());
            t.GetProperty("Unit").SetValue(row, chl.UnitID.ToString());
            t.GetProperty("chl").SetValue(row, chl.ChlID.ToString());
            t.GetProperty("Barcode").SetValue(row, code);
            t.GetProperty("ChannelValidity").SetValue(row, valid);
            return row;
        }

        [Fact]
        public void MBStartStartsTheChannelsWithAValidBarcodeInTheBarcodeFile()
        {
            using (StandIn s = new StandIn())
            {
                List<Channel> chls = LogIn(s);
                // A fixed temporary folder holding empty sorting and barcode files named as the
                // text boxes below name them. The finally block removes the whole folder.
                string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "jstart_mb");
                System.IO.Directory.CreateDirectory(dir);
                string sorting = System.IO.Path.Combine(dir, "sorting.csv");
                string barcodes = System.IO.Path.Combine(dir, "barcode.csv");
                System.IO.File.WriteAllText(sorting, "");
                System.IO.File.WriteAllText(barcodes, "");
                try
                {
                    SysConfigParam config = new SysConfigParam();
                    // WBTMB is the start mode in which the menu opens this window.
                    config.sysSet.StartModee = SystemSet.StartMode.WBTMB;
                    config.sysSet.DefaultFormPath = dir + System.IO.Path.DirectorySeparatorChar;
                    NodeEx node = DeviceNode(s);
                    node.ListChl = chls;
                    Type wndType = typeof(BTS.RigthMenuView.StepEditAndView.MBStartUpWnd);
                    // As OnMenuMBStart opens it in the WBTMB start mode.
                    using (BTS.RigthMenuView.StepEditAndView.MBStartUpWnd wnd = new BTS.RigthMenuView.StepEditAndView.MBStartUpWnd() { Node = node, SysConfig = config, Client = s.Client })
                    {
                        FieldInfo autoConfig = wndType.GetField("config");
                        // The public config field is given a fresh instance of its own declared
                        // type, so the window has an object to read from.
                        autoConfig.SetValue(wnd, Activator.CreateInstance(autoConfig.FieldType));
                        // What the window loaded from its barcode and sorting files: channel 2 has a
                        // valid barcode, channel 3 an invalid one.
                        System.Collections.IList read = (System.Collections.IList)wndType.GetField("_listBarCodeContent", Flags).GetValue(wnd);
                        // chls[1] gets a valid barcode and chls[2] an invalid one. Only chls[1]
                        // may start; chls[2] must remain idle.
                        read.Add(BarCodeContent(read, chls[1], "M2", true));
                        read.Add(BarCodeContent(read, chls[2], "M3", false));
                        wndType.GetField("_barcodeFilePath", Flags).SetValue(wnd, barcodes);
                        wndType.GetField("_formationName", Flags).SetValue(wnd, "MB1");
                        ((Control)wndType.GetField("txtSortingFileDir", Flags).GetValue(wnd)).Text = sorting;
                        ((Control)wndType.GetField("txtSortingFileName", Flags).GetValue(wnd)).Text = "sorting.csv";
                        ((Control)wndType.GetField("txtBarcodeFileName", Flags).GetValue(wnd)).Text = "barcode.csv";
                        Step step = TwoSteps();
                        step.StepFileName = "mb.xml";
                        // The start btnMBStartUp_Click runs after its checks.
                        Assert.True((bool)wndType.GetMethod("SendStartStep", Flags).Invoke(wnd, new object[] { step }));
                    }

                    Assert.NotNull(s.WaitFor(x => x.MsgType == NetEvent.type.RecRtData
                        && chls[1].WorkType == (uint)BTSPLUS.TChStatus.esTesting));
                    Assert.Equal((uint)BTSPLUS.TChStatus.esIdle, chls[2].WorkType);
                }
                finally
                {
                    System.IO.Directory.Delete(dir, true);
                }
            }
        }
    }
}
