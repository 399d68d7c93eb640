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
    /// Test control from the channel menu as MainFrame.OnRigthMenu calls it: the static
    /// ChlViewRightMenu.OnMenu* handlers (stop, stop all, continue, negative-pressure continue,
    /// jump next, move, reserve pause, pause pre-time) with a logged-in Network.Client on the
    /// BtsServer stand-in, each seen in the channel's real-time data.
    /// </summary>
    public class ChlMenuControlTests
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>ChlViewRightMenu is internal to BTS: its handlers are called by name.</summary>
        private static void Menu(string name, params object[] args)
        {
            Type t = typeof(MainFrame).Assembly.GetType("BTS.ChlViewRightMenu");
            MethodInfo m = t.GetMethods(Flags).Single(x => x.Name == name);
            try
            {
                m.Invoke(null, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>The operator logs in with UserLogin; the upper layer marks the client logged in.</summary>
        private static List<Channel> LoggedIn(StandIn s)
        {
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
            return Login(s);
        }

        private static List<Channel> Login(StandIn s)
        {
            SysConfigParam config = new SysConfigParam();
            config.Authority = SysConfigParam.AuthorityType.BTSServer;
            using (UserLogin wnd = new UserLogin(s.Client, "admin", UserLogin.type.Login, config))
            {
                wnd.UserName = "admin";
                ((Control)typeof(UserLogin).GetField("txtPwd", Flags).GetValue(wnd)).Text = "admin";
                typeof(UserLogin).GetMethod("OnOK", Flags).Invoke(wnd, null);
                NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.getPopedom && x.Msg3 == wnd);
                Assert.NotNull(e);
                s.Client.SetUserLoginSuccess(((List<PacketGetPopedomResp.UGroupInfo>)e.Msg1)[0],
                    ((List<PacketGetPopedomResp.UserInfo>)e.Msg2)[0]);
            }
            return s.Client.LookForChls((DevType.type)s.Options.DevType, s.Options.DevID).OrderBy(c => c.ChlID).ToList();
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

        /// <summary>A three-step test started on the channels (the start path has its own tests).</summary>
        private static void StartTest(StandIn s, params Channel[] chls)
        {
            Step step = new Step();
            step.ListStep.Add(Item(1, StepType.type.CCChg, "1000"));
            step.ListStep.Add(Item(2, StepType.type.CC_DChg, "1000"));
            step.ListStep.Add(Item(3, StepType.type.CCChg, "500"));
            List<BarcodeDefine> barcodes = chls.Select(chl => new BarcodeDefine
            {
                DevType = (byte)chl.DevType,
                DevID = chl.DevID,
                UnitID = chl.UnitID,
                ChlID = chl.ChlID
            }).ToList();
            s.Client.SendStartStep(chls[0].DevType, chls[0].DevID, step, barcodes);
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.successSendStart));
            foreach (Channel chl in chls)
            {
                See(s, () => chl.WorkType == (uint)BTSPLUS.TChStatus.esTesting);
            }
        }

        private static void See(StandIn s, Func<bool> state)
        {
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && state()));
        }

        private static bool Is(Channel chl, BTSPLUS.TChStatus status)
        {
            return chl.WorkType == (uint)status;
        }

        /// <summary>
        /// Runs the handler; when it opens a dialog of type T, fill is run on it (its OK).
        /// </summary>
        private static void WithDialog<T>(Action<T> fill, Action handler) where T : Form
        {
            using (Timer timer = new Timer { Interval = 100 })
            {
                bool done = false;
                timer.Tick += (o, e) =>
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (form != null && form.Visible && !done)
                    {
                        done = true;
                        timer.Stop();
                        fill(form);
                    }
                };
                timer.Start();
                handler();
                Assert.True(done, typeof(T).Name + " was not shown");
            }
        }

        private static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, Flags).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void StopPausesTheChannelAndIsRefusedWithoutALogin()
        {
            using (StandIn s = new StandIn())
            {
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
                Channel chl = s.Client.LookForChls((DevType.type)s.Options.DevType, s.Options.DevID).OrderBy(c => c.ChlID).First();
                StartTest(s, chl);
                SysConfigParam config = new SysConfigParam();
                Menu("OnMenuStopSingle", config, s.Client, chl, new List<Channel> { chl }, false);
                Assert.Null(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && Is(chl, BTSPLUS.TChStatus.esPause), 1500));

                Login(s);
                Menu("OnMenuStopSingle", config, s.Client, chl, new List<Channel> { chl }, false);
                See(s, () => Is(chl, BTSPLUS.TChStatus.esPause));
            }
        }

        [Fact]
        public void StopAllPausesEveryRunningChannelOfTheDevice()
        {
            using (StandIn s = new StandIn())
            {
                List<Channel> chls = LoggedIn(s);
                StartTest(s, chls[0], chls[1]);
                NodeEx node = new NodeEx { NodeType = NodeEx.type.device, DeviceType = chls[0].DevType, DevID = chls[0].DevID, IsOnline = true };
                Menu("OnMenuStopAll", new SysConfigParam(), s.Client, node, chls[0]);
                See(s, () => Is(chls[0], BTSPLUS.TChStatus.esPause) && Is(chls[1], BTSPLUS.TChStatus.esPause));
            }
        }

        [Fact]
        public void ContinueResumesAStoppedChannel()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = LoggedIn(s)[0];
                StartTest(s, chl);
                SysConfigParam config = new SysConfigParam();
                Menu("OnMenuStopSingle", config, s.Client, chl, new List<Channel> { chl }, false);
                See(s, () => Is(chl, BTSPLUS.TChStatus.esPause));

                Menu("OnMenuContinue", config, s.Client, chl, new List<Channel> { chl });
                See(s, () => Is(chl, BTSPLUS.TChStatus.esTesting));
            }
        }

        [Fact]
        public void NegativePressureContinueResumesAStoppedChannel()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = LoggedIn(s)[0];
                StartTest(s, chl);
                SysConfigParam config = new SysConfigParam();
                Menu("OnMenuStopSingle", config, s.Client, chl, new List<Channel> { chl }, false);
                See(s, () => Is(chl, BTSPLUS.TChStatus.esPause));

                Menu("OnMenuNegativePressureContinue", config, s.Client, chl, new List<Channel> { chl });
                See(s, () => Is(chl, BTSPLUS.TChStatus.esTesting));
            }
        }

        [Fact]
        public void JumpTakesTheTestToTheStepChosenInTheDialog()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = LoggedIn(s)[0];
                StartTest(s, chl);
                // The channel's steps as the server's database holds them (no MySQL here: the
                // handler's own read comes back empty and the dialog keeps what it is given).
                Step step = new Step();
                step.ListStep.Add(Item(1, StepType.type.CCChg, "1000"));
                step.ListStep.Add(Item(2, StepType.type.CC_DChg, "1000"));
                step.ListStep.Add(Item(3, StepType.type.CCChg, "500"));
                WithDialog<StepJump>(form =>
                {
                    form.SetStep(step);
                    form.StepID = 3;
                    Click(form, "btnOK_Click");
                }, () => Menu("OnMenuJump", new SysConfigParam(), s.Client, chl, new List<Channel> { chl }));
                See(s, () => chl.StepID == 3);
                Assert.True(Is(chl, BTSPLUS.TChStatus.esTesting));
            }
        }

        [Fact]
        public void JumpNextTakesTheTestToTheFollowingStep()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = LoggedIn(s)[0];
                StartTest(s, chl);
                Assert.Equal(1u, chl.StepID);

                Menu("OnMenuJumpNext", new SysConfigParam(), s.Client, chl, new List<Channel> { chl });
                See(s, () => chl.StepID == 2);
                Assert.True(Is(chl, BTSPLUS.TChStatus.esTesting));
            }
        }

        [Fact]
        public void MoveTakesAStoppedTestToTheIdleChannel()
        {
            using (StandIn s = new StandIn())
            {
                List<Channel> chls = LoggedIn(s);
                Channel from = chls[0];
                Channel to = chls[1];
                StartTest(s, from);
                SysConfigParam config = new SysConfigParam();
                Menu("OnMenuStopSingle", config, s.Client, from, new List<Channel> { from }, false);
                See(s, () => Is(from, BTSPLUS.TChStatus.esPause));

                // The idle channel is selected first: the handler finds the source itself.
                Menu("OnMenuMove", config, s.Client, new List<Channel> { to, from }, null);
                See(s, () => Is(from, BTSPLUS.TChStatus.esIdle) && Is(to, BTSPLUS.TChStatus.esStop));
            }
        }

        [Fact]
        public void AReservePauseSetInItsDialogShowsOnTheChannelAndCancelLiftsIt()
        {
            using (StandIn s = new StandIn())
            {
                List<Channel> chls = LoggedIn(s);
                StartTest(s, chls[0], chls[1]);
                List<Channel> both = new List<Channel> { chls[0], chls[1] };
                SysConfigParam config = new SysConfigParam();
                WithDialog<BTS.RigthMenuView.ReservePauseSpecity>(form =>
                {
                    ((Control)typeof(BTS.RigthMenuView.ReservePauseSpecity).GetField("comboBoxStepID", Flags).GetValue(form)).Text = "3";
                    Click(form, "btnOK_Click");
                }, () => Menu("OnMenuSetReservePause", config, s.Client, chls[0], both));
                See(s, () => chls[0].HaveReservePause && chls[0].ReservePauseStep == 3 && chls[1].ReservePauseStep == 3);

                // Several channels: the cancel dialog lifts the pause given.
                WithDialog<BTS.RigthMenuView.ReservePauseSpecity>(form =>
                {
                    ((Control)typeof(BTS.RigthMenuView.ReservePauseSpecity).GetField("comboBoxStepID", Flags).GetValue(form)).Text = "3";
                    Click(form, "btnOK_Click");
                }, () => Menu("OnMenuCancelReservePause", config, s.Client, chls[0], both));
                See(s, () => !chls[0].HaveReservePause && !chls[1].HaveReservePause);
            }
        }

        [Fact]
        public void PausePreTimeIsEnabledAndCancelled()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = LoggedIn(s)[0];
                StartTest(s, chl);
                SysConfigParam config = new SysConfigParam();
                List<Channel> list = new List<Channel> { chl };
                Menu("OnMenuEnablePausePreTime", config, s.Client, chl, list);
                See(s, () => chl.HaveReservePausePreTime);

                Menu("OnMenuCancelPausePreTime", config, s.Client, chl, list);
                See(s, () => !chl.HaveReservePausePreTime);
            }
        }
    }
}
