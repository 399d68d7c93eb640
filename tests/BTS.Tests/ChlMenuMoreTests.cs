using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TChStatus = BTSPLUS.TChStatus;
using TStepType = BTSPLUS.TStepType;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The channel menu's cycle start, history continue, reset step, reset barcode, clear flag and
    /// view log as MainFrame.OnRigthMenu calls them (ChlViewRightMenu.* and their dialogs), with a
    /// logged-in Network.Client on the BtsServer stand-in and the server's database in a private
    /// MariaDB.
    /// </summary>
    public class ChlMenuMoreTests : IClassFixture<MariaDb>
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly MariaDb _db;

        public ChlMenuMoreTests(MariaDb db)
        {
            _db = db;
        }

        /// <summary>The stand-in's channels, with admin logged in as UserLogin hands it on.</summary>
        private static List<Channel> LogIn(StandIn s)
        {
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
            SysConfigParam config = new SysConfigParam();
            config.Authority = SysConfigParam.AuthorityType.BTSServer;
            using (UserLogin wnd = new UserLogin(s.Client, "admin", UserLogin.type.Login, config))
            {
                wnd.UserName = "admin";
                ((Control)typeof(UserLogin).GetField("txtPwd", Flags).GetValue(wnd)).Text = "admin";
                typeof(UserLogin).GetMethod("OnOK", Flags).Invoke(wnd, null);
                NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.getPopedom && x.Msg3 == wnd);
                Assert.NotNull(e);
                BTSCS.PacketGetPopedomResp.UGroupInfo group = ((List<BTSCS.PacketGetPopedomResp.UGroupInfo>)e.Msg1)[0];
                group.Popedom = UserLogin.BackwardSolutionlPepodomCode(group.Popedom);
                s.Client.SetUserLoginSuccess(group, ((List<BTSCS.PacketGetPopedomResp.UserInfo>)e.Msg2)[0]);
            }
            return s.Client.LookForChls((DevType.type)s.Options.DevType, s.Options.DevID).OrderBy(c => c.ChlID).ToList();
        }

        /// <summary>A static handler of the (internal) ChlViewRightMenu, as OnRigthMenu calls it.</summary>
        private static void Menu(string name, params object[] args)
        {
            MethodInfo m = typeof(MainFrame).Assembly.GetType("BTS.ChlViewRightMenu").GetMethod(name, BindingFlags.Static | BindingFlags.Public);
            try
            {
                m.Invoke(null, args.Concat(Enumerable.Repeat(Type.Missing, m.GetParameters().Length - args.Length)).ToArray());
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Runs job; the first visible form of type T it opens is handed to onShown.</summary>
        private static void WithDialog<T>(Action job, Action<T> onShown) where T : Form
        {
            bool done = false;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (o, e) =>
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (!done && form != null)
                    {
                        done = true;
                        timer.Stop();
                        onShown(form);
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

        private static void See(StandIn s, Func<bool> state, int timeoutMs = 20000)
        {
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && state(), timeoutMs));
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
        private static void Running(StandIn s, Channel chl)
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
            See(s, () => Is(chl, TChStatus.esTesting) && chl.StepID == 1);
        }

        [MariaDbFact]
        public void ClearFlagLeavesAPausedChannelIdleAndIsRefusedWhileATestRuns()
        {
            using (StandIn s = new StandIn())
            {
                List<Channel> chls = LogIn(s);
                Running(s, chls[0]);
                SysConfigParam config = new SysConfigParam();
                Menu("OnMenuCLearFlag", config, s.Client, chls[0], new List<Channel> { chls[0] });
                Assert.Null(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && !Is(chls[0], TChStatus.esTesting), 1500));

                Menu("OnMenuStopSingle", config, s.Client, chls[0], new List<Channel> { chls[0] }, false);
                See(s, () => Is(chls[0], TChStatus.esPause));
                Menu("OnMenuCLearFlag", config, s.Client, chls[0], new List<Channel> { chls[0] });
                See(s, () => Is(chls[0], TChStatus.esIdle));
            }
        }

        /// <summary>OnMenuResetStep with the editor's step started at startStepID (its OK).</summary>
        private static void ResetStep(StandIn s, Channel chl, int startStepID)
        {
            NodeEx node = new NodeEx { NodeType = NodeEx.type.device, DeviceType = chl.DevType, DevID = chl.DevID, IsOnline = true, SvrIP = "127.0.0.1" };
            WithDialog<Steps.StepEdit>(
                () => Menu("OnMenuResetStep", new SysConfigParam(), s.Client, chl, new List<Channel> { chl }, node),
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
            {
                Channel chl = LogIn(s)[0];
                Running(s, chl);
                ResetStep(s, chl, 3);
                See(s, () => chl.StepID == 3);
                Assert.True(Is(chl, TChStatus.esTesting));
                Assert.Equal(3, s.Server.Device.FindChannel((uint)chl.ChlID).Steps.Count);
            }
        }

        [MariaDbFact]
        public void ResetStepIsNotSentForADeviceTypeItHasNoResetFor()
        {
            // BTSEIS8, the stand-in's own type: SendResetStep only logs that it does not serve it.
            using (StandIn s = new StandIn())
            {
                Channel chl = LogIn(s)[0];
                Running(s, chl);
                ResetStep(s, chl, 2);
                Assert.Null(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && chl.StepID != 1, 2000));
                Assert.Equal(2, s.Server.Device.FindChannel((uint)chl.ChlID).Steps.Count);
            }
        }
    }
}
