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
    /// The channel menu's starts (ChlViewRightMenu.4/.6: OnMenuStartSingle, OnMenuStartFloor ...)
    /// with their dialogs, through a logged-in Network.Client to the BtsServer stand-in, each seen
    /// in the channel's real-time data.
    /// </summary>
    public class ChlMenuStartTests
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>The channels of the stand-in's device, with the admin logged in (the menu's rights).</summary>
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
                // As MainFrame.12 does with the server's answer.
                s.Client.SetUserLoginSuccess(((List<PacketGetPopedomResp.UGroupInfo>)e.Msg1)[0],
                    ((List<PacketGetPopedomResp.UserInfo>)e.Msg2)[0]);
            }
            return s.Client.LookForChls((DevType.type)s.Options.DevType, s.Options.DevID).OrderBy(c => c.ChlID).ToList();
        }

        /// <summary>A static handler of the (internal) ChlViewRightMenu, as OnRigthMenu calls it.</summary>
        private static void Menu(string name, params object[] args)
        {
            MethodInfo m = typeof(MainFrame).Assembly.GetType("BTS.ChlViewRightMenu").GetMethod(name, BindingFlags.Static | BindingFlags.Public);
            m.Invoke(null, args.Concat(Enumerable.Repeat(Type.Missing, m.GetParameters().Length - args.Length)).ToArray());
        }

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
            bool done = false;
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += (o, e) =>
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (done || form == null)
                    {
                        return;
                    }
                    done = true;
                    timer.Stop();
                    onShown(form);
                };
                timer.Start();
                job();
            }
            Assert.True(done, typeof(T).Name + " did not open");
        }

        [Fact]
        public void StartSingleSendsTheEditorsStepAndTheChannelTests()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = LogIn(s)[0];
                SysConfigParam config = new SysConfigParam();
                config.sysSet.NotShowLastStepInSingleStart = true;
                config.sysSet.AllowStartWhenFree = true;

                WithDialog<Steps.StepEdit>(
                    () => Menu("OnMenuStartSingle", config, s.Client, chl, new List<Channel> { chl },
                        s.Client.LookForChls(chl.DevType, chl.DevID), DeviceNode(s)),
                    wnd =>
                    {
                        wnd.SetStep(TwoSteps(), false);
                        typeof(Steps.StepEdit).GetMethod("btnStart_Click", Flags).Invoke(wnd, new object[] { null, EventArgs.Empty });
                    });

                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData
                    && chl.WorkType == (uint)BTSPLUS.TChStatus.esTesting));
                Assert.Equal(1u, chl.StepID);
            }
        }
    }
}
