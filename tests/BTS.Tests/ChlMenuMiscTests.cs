using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The channel menu's housekeeping as ChlViewRightMenu runs it (lock, unlock, light, unlight, reset alarm, set unit), through a
    /// Network.Client logged in to the BtsServer stand-in, each seen in the channel's real-time data.
    /// </summary>
    public class ChlMenuMiscTests
    {
        private const BindingFlags Flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        private static List<Channel> LoggedInChannels(StandIn s)
        {
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
            // The menu's handlers ask for a logged-in user with the right: admin, as UserLogin
            // hands it on (Client.SetUserLoginSuccess) once the server has accepted it.
            SysConfigParam config = new SysConfigParam();
            config.Authority = SysConfigParam.AuthorityType.BTSServer;
            using (UserLogin wnd = new UserLogin(s.Client, "admin", UserLogin.type.Login, config))
            {
                wnd.UserName = "admin";
                BindingFlags inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
                ((System.Windows.Forms.Control)typeof(UserLogin).GetField("txtPwd", inst).GetValue(wnd)).Text = "admin";
                typeof(UserLogin).GetMethod("OnOK", inst).Invoke(wnd, null);
                NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.getPopedom && x.Msg3 == wnd);
                Assert.NotNull(e);
                BTSCS.PacketGetPopedomResp.UGroupInfo group = Assert.Single((List<BTSCS.PacketGetPopedomResp.UGroupInfo>)e.Msg1);
                group.Popedom = UserLogin.BackwardSolutionlPepodomCode(group.Popedom);
                s.Client.SetUserLoginSuccess(group, Assert.Single((List<BTSCS.PacketGetPopedomResp.UserInfo>)e.Msg2));
            }
            return s.Client.LookForChls((DevType.type)s.Options.DevType, s.Options.DevID).OrderBy(c => c.ChlID).ToList();
        }

        /// <summary>A ChlViewRightMenu.OnMenu* handler as OnRigthMenu calls it.</summary>
        private static void Menu(string name, StandIn s, Channel chl, List<Channel> listChl)
        {
            MethodInfo m = typeof(MainFrame).Assembly.GetType("BTS.ChlViewRightMenu").GetMethod(name, Flags);
            m.Invoke(null, new object[] { new SysConfigParam(), s.Client, chl, listChl });
        }

        private static void SeeStatus(StandIn s, Channel chl, WorkType.type status)
        {
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && chl.WorkTypee == status));
        }

        [Fact]
        public void ALitChannelShowsLitUntilItsLightIsPutOut()
        {
            using (StandIn s = new StandIn())
            {
                List<Channel> chls = LoggedInChannels(s).Take(2).ToList();
                Channel chl = chls[0];
                SeeStatus(s, chl, WorkType.type.Idle);

                Menu("OnMenuLight", s, chl, chls);
                SeeStatus(s, chl, WorkType.type.WORK_LIGHT);
                SeeStatus(s, chls[1], WorkType.type.WORK_LIGHT);

                // A lit channel cannot be lit again; it can be put out.
                Menu("OnMenuUnLight", s, chl, new List<Channel> { chl });
                SeeStatus(s, chl, WorkType.type.Idle);
                Assert.Equal(WorkType.type.WORK_LIGHT, chls[1].WorkTypee);
            }
        }

        [Fact]
        public void TheUnitSetIsTheUnitTheChannelsValuesShowIn()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = LoggedInChannels(s)[0];
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && chl.Volt > 0));
                SysConfigParam config = new SysConfigParam();
                // OnMenuSetUnit's dialog on the configuration's units: volt set to mV, no decimals.
                using (RigthMenuView.UnitSet wnd = new RigthMenuView.UnitSet())
                {
                    wnd.SysUnit = config.SysUnit;
                    BindingFlags inst = BindingFlags.Instance | BindingFlags.NonPublic;
                    typeof(RigthMenuView.UnitSet).GetMethod("UnitSet_Load", inst).Invoke(wnd, new object[] { null, null });
                    System.Windows.Forms.Control table = (System.Windows.Forms.Control)typeof(RigthMenuView.UnitSet).GetField("tablePanel", inst).GetValue(wnd);
                    // Rows: time, volt, ...
                    table.Controls.OfType<System.Windows.Forms.ComboBox>().ElementAt(1).Text = "mV";
                    table.Controls.OfType<System.Windows.Forms.TextBox>().ElementAt(1).Text = "0";
                    typeof(RigthMenuView.UnitSet).GetMethod("btnOK_Click", inst).Invoke(wnd, new object[] { null, null });
                    Assert.Equal(System.Windows.Forms.DialogResult.OK, wnd.DialogResult);
                }

                Assert.Equal("mV", config.SysUnit.GetUnitStr(Unit.type.Volt));
                double mv = Unit.ToUnit(chl.Volt, Unit.GetIndex("mV"));
                Assert.Equal(Math.Round(mv).ToString("0"), config.SysUnit.ToDisplayValueStr(chl.Volt, Unit.type.Volt));
            }
        }

        [Fact]
        public void AResetAlarmSilencesTheProtectedChannelsAlarm()
        {
            using (StandIn s = new StandIn())
            {
                List<Channel> chls = LoggedInChannels(s);
                Channel chl = chls[0];
                // The cabinet has protected the channel and raised its sound-and-light alarm.
                BtsServer.SimChannel sim = s.Server.Device.Channels.First(c => c.ChlID == (uint)chl.ChlID);
                sim.Status = BTSPLUS.TChStatus.esProtected;
                sim.VoiceLightState = 1;
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData
                    && chl.WorkTypee == WorkType.type.Protect && chl.VoiceLightState != 0));

                Menu("OnMenuResetAlarm", s, chl, new List<Channel> { chl });
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && chl.VoiceLightState == 0));
                Assert.Equal(WorkType.type.Protect, chl.WorkTypee);
            }
        }

        /// <summary>
        /// Answers the dialogs the handler opens, as a user would: the password check (admin's
        /// password, OK, and on the server's reply the rights asked for, as MainFrame checks them)
        /// and the lock reason.
        /// </summary>
        private static System.Windows.Forms.Timer AnswerDialogs(StandIn s, string reason)
        {
            BindingFlags inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (o, a) =>
            {
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                {
                    UserLogin login = f as UserLogin;
                    if (login != null && login.Visible)
                    {
                        ((System.Windows.Forms.Control)typeof(UserLogin).GetField("txtPwd", inst).GetValue(login)).Text = "admin";
                        typeof(UserLogin).GetMethod("OnOK", inst).Invoke(login, null);
                        NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.getPopedom && x.Msg3 == login);
                        BTSCS.PacketGetPopedomResp.UGroupInfo group = ((List<BTSCS.PacketGetPopedomResp.UGroupInfo>)e.Msg1)[0];
                        byte[] popedom = UserLogin.BackwardSolutionlPepodomCode(group.Popedom);
                        if (login.PopedomTypeList.All(t => UserManager.Allow(group.IsAdmin, popedom, t, true)))
                        {
                            login.OnLoginSuccess();
                        }
                        else
                        {
                            login.OnLoginFailed();
                        }
                    }
                    CommonCtrl.TextBoxWndEx text = f as CommonCtrl.TextBoxWndEx;
                    if (text != null && text.Visible)
                    {
                        ((System.Windows.Forms.TextBox)typeof(CommonCtrl.TextBoxWndEx).GetField("_txtContent", inst).GetValue(text)).Text = reason;
                        text.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void ALockedChannelKeepsItsReasonAndCannotBeLockedAgainUntilUnlocked()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = LoggedInChannels(s)[0];
                SysConfigParam config = new SysConfigParam();
                config.Authority = SysConfigParam.AuthorityType.BTSServer;
                Type menu = typeof(MainFrame).Assembly.GetType("BTS.ChlViewRightMenu");
                Func<bool> lockAllowed = () => (bool)menu.GetMethod("OnMenuLockOpening", Flags).Invoke(null, new object[] { config, s.Client, chl, null });

                using (AnswerDialogs(s, "cell swollen"))
                {
                    menu.GetMethod("OnMenuLock", Flags).Invoke(null, new object[] { config, s.Client, chl, new List<Channel> { chl } });
                }
                Assert.True(chl.Locked);
                Assert.Contains("cell swollen", chl.ChlLockReason);
                Assert.False(lockAllowed());
                ChlLock saved = ChlLock.LoadLockedDic(s.Client.SvrIP, (byte)chl.DevType, chl.DevID)[ValueValidate.MakeUint32(chl.UnitID, (ushort)chl.ChlID)];
                Assert.True(saved.Locked);
                Assert.Equal(chl.ChlLockReason, saved.LockReason);

                using (AnswerDialogs(s, ""))
                {
                    menu.GetMethod("OnMenuUnLocK", Flags).Invoke(null, new object[] { config, s.Client, chl, new List<Channel> { chl } });
                }
                Assert.False(chl.Locked);
                Assert.True(lockAllowed());
                Assert.False(ChlLock.LoadLockedDic(s.Client.SvrIP, (byte)chl.DevType, chl.DevID)[ValueValidate.MakeUint32(chl.UnitID, (ushort)chl.ChlID)].Locked);
            }
        }
    }
}
