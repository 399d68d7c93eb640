using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using BTSCS;
using Common;
using Common.Resource;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The channel menu's jobs left from the earlier rounds, as MainFrame.OnRigthMenu calls them
    /// (ChlViewRightMenu), with a logged-in Network.Client on the BtsServer stand-in: the
    /// communication box settings (UsrWnd, against the USR box stand-in).
    /// </summary>
    public class ChlMenuLeftTests
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        private static void Menu(string name, params object[] args)
        {
            MethodInfo m = typeof(MainFrame).Assembly.GetType("BTS.ChlViewRightMenu").GetMethods(Flags).Single(x => x.Name == name);
            try
            {
                m.Invoke(null, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, Flags).GetValue(o);
        }

        private static void Call(object o, string name)
        {
            o.GetType().GetMethod(name, Flags).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>The operator logs in with UserLogin; the upper layer marks the client logged in.</summary>
        private static List<Channel> LoggedIn(StandIn s)
        {
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
            SysConfigParam config = new SysConfigParam();
            config.Authority = SysConfigParam.AuthorityType.BTSServer;
            using (UserLogin wnd = new UserLogin(s.Client, "admin", UserLogin.type.Login, config))
            {
                wnd.UserName = "admin";
                ((Control)Field(wnd, "txtPwd")).Text = "admin";
                typeof(UserLogin).GetMethod("OnOK", Flags).Invoke(wnd, null);
                NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.getPopedom && x.Msg3 == wnd);
                Assert.NotNull(e);
                PacketGetPopedomResp.UGroupInfo group = ((List<PacketGetPopedomResp.UGroupInfo>)e.Msg1)[0];
                group.Popedom = UserLogin.BackwardSolutionlPepodomCode(group.Popedom);
                s.Client.SetUserLoginSuccess(group, ((List<PacketGetPopedomResp.UserInfo>)e.Msg2)[0]);
            }
            return s.Client.LookForChls((DevType.type)s.Options.DevType, s.Options.DevID).OrderBy(c => c.ChlID).ToList();
        }

        [Fact]
        public void TheCommunicationBoxAddedByItsAddressShowsItsPortsAndTakesTheSettingsSet()
        {
            using (StandIn s = new StandIn())
            using (UsrBox.UsrBox box = new UsrBox.UsrBox(IPAddress.Loopback, CommBoxParam.SEARCH_PORT))
            {
                box.Start();
                List<Channel> chls = LoggedIn(s);
                int step = 0;
                string shown = null;
                string done = null;
                DateTime shownAt = DateTime.MinValue;
                Modal.Answer(() => Menu("OnCommonSet", new SysConfigParam(), s.Client, chls[0], new List<Channel> { chls[0] }), f =>
                {
                    if (f is Steps.AddCommBox)
                    {
                        // The box's address typed in and confirmed: the dialog finds it by a search.
                        ((Control)Field(f, "txtCommBoxIP")).Text = "127.0.0.1";
                        Call(f, "btnOK_Click");
                        return true;
                    }
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        done = (string)Field(f, "msgbox_text");
                        return Modal.Reply(f, DialogResult.OK);
                    }
                    Steps.UsrWnd wnd = f as Steps.UsrWnd;
                    if (wnd == null || step == 3)
                    {
                        return false;
                    }
                    ComboBox can1Baud = (ComboBox)Field(wnd, "comboBoxCan1Baud");
                    if (step == 0)
                    {
                        // All boxes listed, then the box added by its address.
                        Call(wnd, "MenuItemSearchAll_Click");
                        // (A dialog opened from the timer's tick would get no ticks under Mono.)
                        wnd.BeginInvoke(new Action(() => Call(wnd, "MenuItemAdd_Click")));
                        step = 2;
                    }
                    else if (step == 2 && can1Baud.Text.Length > 0 && shownAt == DateTime.MinValue)
                    {
                        shownAt = DateTime.Now;
                    }
                    else if (step == 2 && shownAt != DateTime.MinValue && DateTime.Now > shownAt.AddSeconds(1))
                    {
                        // The box's ports are shown (all its answers in); its CAN 1 baud rate is
                        // changed and set.
                        shown = can1Baud.Text;
                        step = 3;
                        can1Baud.Text = "250000";
                        wnd.BeginInvoke(new Action(() =>
                        {
                            Call(wnd, "btnSet_Click");
                            wnd.Close();
                        }));
                        return true;
                    }
                    return false;
                });

                Assert.Equal("500000", shown);
                Assert.Contains(Resource.SetSuccessfully, done);
                Assert.Equal("250000", box["CAN_1_BAUD"]);
                Assert.Equal("9600", box["RS485_1_BAUD"]);
                Assert.Equal(1, box.Restarts);
            }
        }

        [Fact]
        public void AnAddressNoBoxAnswersIsRefusedAndNothingIsListed()
        {
            using (StandIn s = new StandIn())
            {
                List<Channel> chls = LoggedIn(s);
                Form add = null;
                bool opened = false;
                string refusal = null;
                int listed = -1;
                Modal.Answer(() => Menu("OnCommonSet", new SysConfigParam(), s.Client, chls[0], new List<Channel> { chls[0] }), f =>
                {
                    if (f is Steps.AddCommBox && add == null)
                    {
                        add = f;
                        ((Control)Field(f, "txtCommBoxIP")).Text = "127.0.0.1";
                        f.BeginInvoke(new Action(() => Call(f, "btnOK_Click")));
                        return false;
                    }
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The search had no answer: the dialog says so and stays open until cancelled.
                        refusal = (string)Field(f, "msgbox_text");
                        add.BeginInvoke(new Action(() => Call(add, "btnCancel_Click")));
                        return Modal.Reply(f, DialogResult.OK);
                    }
                    Steps.UsrWnd wnd = f as Steps.UsrWnd;
                    if (wnd != null && !opened)
                    {
                        opened = true;
                        wnd.BeginInvoke(new Action(() =>
                        {
                            Call(wnd, "MenuItemAdd_Click");
                            listed = ((System.Collections.IList)Field(wnd, "listCommBox")).Count;
                            wnd.Close();
                        }));
                        return false;
                    }
                    return false;
                });

                Assert.Equal(string.Format(Resource2.SearchCommBoxFail, "127.0.0.1", ""), refusal);
                Assert.Equal(0, listed);
            }
        }
    }
}
