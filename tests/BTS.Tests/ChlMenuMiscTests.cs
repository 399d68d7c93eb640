/*
 * Drives the channel menu's lock, unlock, light, unlight, reset-alarm and set-unit actions and
 * checks each one in the channel's real-time data or in its saved lock record. Most tests go
 * through MainWindow (LogIn, Click, Menu, WaitFor). The unit test logs in on the StandIn's client
 * through LoggedInChannels, which replays UserLogin's OK path by reflection. Dialogs that the menu
 * handlers open modally are answered by the timer from AnswerDialogs. That timer has to be running
 * before the menu call, because its ticks only fire inside the dialog's own message loop.
 */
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
    /// The channel menu's housekeeping (lock, unlock, light, unlight, reset alarm, set unit) on the
    /// BtsServer stand-in, chosen on the channels clicked in the main window, each seen in the
    /// channel's real-time data.
    /// </summary>
    public class ChlMenuMiscTests
    {
        /// <summary>
        /// Waits for the first channel map so that LookForChls has channels to return. It then
        /// submits admin through UserLogin's private password box and OnOK, and finishes the login
        /// with the server's getPopedom reply. The result is sorted by ChlID, so index 0 is always
        /// the lowest channel number.
        /// </summary>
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
                // Matching Msg3 to this window ties the reply to this login request, so a
                // getPopedom event raised for any other window does not end the wait.
                NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.getPopedom && x.Msg3 == wnd);
                Assert.NotNull(e);
                // Assert.Single fails the test if the reply holds zero groups or more than one,
                // and otherwise yields the one group.
                BTSCS.PacketGetPopedomResp.UGroupInfo group = Assert.Single((List<BTSCS.PacketGetPopedomResp.UGroupInfo>)e.Msg1);
                // The group's Popedom goes through BackwardSolutionlPepodomCode before
                // SetUserLoginSuccess. The start tests' LogIn hands the reply's group on
                // unconverted.
                group.Popedom = UserLogin.BackwardSolutionlPepodomCode(group.Popedom);
                s.Client.SetUserLoginSuccess(group, Assert.Single((List<BTSCS.PacketGetPopedomResp.UserInfo>)e.Msg2));
            }
            // Sorting by ChlID makes the list order independent of the order LookForChls returns.
            return s.Client.LookForChls((DevType.type)s.Options.DevType, s.Options.DevID).OrderBy(c => c.ChlID).ToList();
        }

        private static void SeeStatus(MainWindow w, Channel chl, WorkType.type status)
        {
            // The predicate reads the live Channel object, so it is re-evaluated on every
            // RecRtData event until the status matches. A null result means no such event arrived,
            // and the test fails.
            Assert.NotNull(w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && chl.WorkTypee == status));
        }

        [Fact]
        public void ALitChannelShowsLitUntilItsLightIsPutOut()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = new MainWindow(s))
            {
                w.LogIn();
                List<Channel> chls = w.Chls.Take(2).ToList();
                Channel chl = chls[0];
                // Seeing Idle first makes sure the later WORK_LIGHT comes from the menu and not
                // from the initial state.
                SeeStatus(w, chl, WorkType.type.Idle);

                // Click selects the first channel and CtrlClick adds the second, so one Light
                // command reaches both channels.
                w.Click(chl);
                w.CtrlClick(chls[1]);
                w.Menu(chl, SysConfigParam.RightMenuType.Light);
                SeeStatus(w, chl, WorkType.type.WORK_LIGHT);
                SeeStatus(w, chls[1], WorkType.type.WORK_LIGHT);

                // A lit channel cannot be lit again; it can be put out (clicked alone).
                w.Click(chl);
                // The single click drops the second channel from the selection. UnLight therefore
                // reaches only the first channel, and the second must still read WORK_LIGHT
                // afterwards.
                w.Menu(chl, SysConfigParam.RightMenuType.UnLight);
                SeeStatus(w, chl, WorkType.type.Idle);
                Assert.Equal(WorkType.type.WORK_LIGHT, chls[1].WorkTypee);
            }
        }

        [Fact]
        public void TheUnitSetIsTheUnitTheChannelsValuesShowIn()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = LoggedInChannels(s)[0];
                // Waiting for a positive voltage gives the mV conversion below a non-zero value to
                // compare against.
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && chl.Volt > 0));
                // The closing assertions read config.SysUnit. They can only pass if the dialog's
                // OK writes its changes into the very object assigned to wnd.SysUnit.
                SysConfigParam config = new SysConfigParam();
                // OnMenuSetUnit's dialog on the configuration's units: volt set to mV, no decimals.
                using (RigthMenuView.UnitSet wnd = new RigthMenuView.UnitSet())
                {
                    wnd.SysUnit = config.SysUnit;
                    BindingFlags inst = BindingFlags.Instance | BindingFlags.NonPublic;
                    // The form is never shown, so its Load handler is called by hand. Whatever it
                    // builds from SysUnit exists before the table's controls are edited.
                    typeof(RigthMenuView.UnitSet).GetMethod("UnitSet_Load", inst).Invoke(wnd, new object[] { null, null });
                    System.Windows.Forms.Control table = (System.Windows.Forms.Control)typeof(RigthMenuView.UnitSet).GetField("tablePanel", inst).GetValue(wnd);
                    // Rows: time, volt, ...
                    table.Controls.OfType<System.Windows.Forms.ComboBox>().ElementAt(1).Text = "mV";
                    table.Controls.OfType<System.Windows.Forms.TextBox>().ElementAt(1).Text = "0";
                    // btnOK_Click is called directly. A DialogResult of OK shows that it accepted
                    // the edited unit and decimals.
                    typeof(RigthMenuView.UnitSet).GetMethod("btnOK_Click", inst).Invoke(wnd, new object[] { null, null });
                    Assert.Equal(System.Windows.Forms.DialogResult.OK, wnd.DialogResult);
                }

                Assert.Equal("mV", config.SysUnit.GetUnitStr(Unit.type.Volt));
                // Worked example: if the conversion gives 3712.6, Math.Round yields 3713 and the
                // expected string is "3713". With zero decimals the display string must be the
                // rounded mV value with no fraction.
                double mv = Unit.ToUnit(chl.Volt, Unit.GetIndex("mV"));
                Assert.Equal(Math.Round(mv).ToString("0"), config.SysUnit.ToDisplayValueStr(chl.Volt, Unit.type.Volt));
            }
        }

        [Fact]
        public void AResetAlarmSilencesTheProtectedChannelsAlarm()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = new MainWindow(s))
            {
                w.LogIn();
                Channel chl = w.Chls[0];
                // The cabinet has protected the channel and raised its sound-and-light alarm.
                BtsServer.SimChannel sim = s.Server.Device.Channels.First(c => c.ChlID == (uint)chl.ChlID);
                sim.Status = BTSPLUS.TChStatus.esProtected;
                sim.VoiceLightState = 1;
                // Both conditions are awaited before resetting. Otherwise the later wait for
                // VoiceLightState 0 could pass on data sent before the alarm was raised.
                Assert.NotNull(w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData
                    && chl.WorkTypee == WorkType.type.Protect && chl.VoiceLightState != 0));

                w.Menu(chl, SysConfigParam.RightMenuType.ResetAlarm);
                Assert.NotNull(w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && chl.VoiceLightState == 0));
                // Reset alarm clears only the sound-and-light state; the channel keeps its Protect
                // status.
                Assert.Equal(WorkType.type.Protect, chl.WorkTypee);
            }
        }

        /// <summary>
        /// Answers the dialogs the handler opens, as a user would: the password check (admin's
        /// password, OK; the main window takes the server's reply) and the lock reason.
        /// </summary>
        internal static System.Windows.Forms.Timer AnswerDialogs(string reason)
        {
            // Public and NonPublic are combined so that both the private txtPwd and _txtContent
            // fields and OnOK can be found.
            BindingFlags inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            // The done set holds login windows already submitted. done.Add returns false for them,
            // so a login window still visible after OnOK is not submitted again on the next tick.
            HashSet<System.Windows.Forms.Form> done = new HashSet<System.Windows.Forms.Form>();
            timer.Tick += (o, a) =>
            {
                // OpenForms is copied first because answering a dialog can close it and change the
                // collection while it is being walked.
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                {
                    UserLogin login = f as UserLogin;
                    if (login != null && login.Visible && done.Add(login))
                    {
                        ((System.Windows.Forms.Control)typeof(UserLogin).GetField("txtPwd", inst).GetValue(login)).Text = "admin";
                        typeof(UserLogin).GetMethod("OnOK", inst).Invoke(login, null);
                    }
                    CommonCtrl.TextBoxWndEx text = f as CommonCtrl.TextBoxWndEx;
                    // Setting DialogResult on a modal form closes it, so the reason box is gone by
                    // the next tick and needs no entry in done.
                    if (text != null && text.Visible)
                    {
                        ((System.Windows.Forms.TextBox)typeof(CommonCtrl.TextBoxWndEx).GetField("_txtContent", inst).GetValue(text)).Text = reason;
                        text.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
            };
            timer.Start();
            // The timer is returned running, and the caller disposes it with using once the menu
            // call has returned. It only ticks while a modal dialog pumps messages inside that
            // call.
            return timer;
        }

        [Fact]
        public void ALockedChannelKeepsItsReasonAndCannotBeLockedAgainUntilUnlocked()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = new MainWindow(s))
            {
                w.LogIn();
                Channel chl = w.Chls[0];

                using (AnswerDialogs("cell swollen"))
                {
                    // Menu returns only after the handler's password and reason dialogs have been
                    // answered by the timer.
                    w.Menu(chl, SysConfigParam.RightMenuType.Lock);
                }
                Assert.True(chl.Locked);
                // Contains rather than Equal allows the stored reason to hold more than the typed
                // text.
                Assert.Contains("cell swollen", chl.ChlLockReason);
                Assert.False(w.Offers(chl, SysConfigParam.RightMenuType.Lock));
                // LoadLockedDic reads the saved lock records for this server and device. The entry
                // is keyed by ValueValidate.MakeUint32 of the unit and channel IDs, and it must
                // repeat the channel's reason.
                ChlLock saved = ChlLock.LoadLockedDic(w.Client.SvrIP, (byte)chl.DevType, chl.DevID)[ValueValidate.MakeUint32(chl.UnitID, (ushort)chl.ChlID)];
                Assert.True(saved.Locked);
                Assert.Equal(chl.ChlLockReason, saved.LockReason);

                // The unlock path's dialogs are answered the same way, with no reason text given.
                using (AnswerDialogs(""))
                {
                    w.Menu(chl, SysConfigParam.RightMenuType.Unlock);
                }
                Assert.False(chl.Locked);
                Assert.True(w.Offers(chl, SysConfigParam.RightMenuType.Lock));
                // The same saved entry is looked up again after unlocking and must now read
                // unlocked.
                Assert.False(ChlLock.LoadLockedDic(w.Client.SvrIP, (byte)chl.DevType, chl.DevID)[ValueValidate.MakeUint32(chl.UnitID, (ushort)chl.ChlID)].Locked);
            }
        }
    }
}
