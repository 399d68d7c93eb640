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
    /// The channel menu's housekeeping as ChlViewRightMenu runs it (light, unlight), through a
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
                s.Client.SetUserLoginSuccess(
                    Assert.Single((List<BTSCS.PacketGetPopedomResp.UGroupInfo>)e.Msg1),
                    Assert.Single((List<BTSCS.PacketGetPopedomResp.UserInfo>)e.Msg2));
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
    }
}
