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
    /// The channel menu's jobs left from the earlier rounds on the BtsServer stand-in: the
    /// communication box settings chosen on a channel clicked in the main window (UsrWnd, against
    /// the USR box stand-in) and, from the device tree with a logged-in Network.Client, a combined
    /// device's map.
    /// </summary>
    public class ChlMenuLeftTests
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, Flags).GetValue(o);
        }

        private static void Call(object o, string name)
        {
            o.GetType().GetMethod(name, Flags).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>A main frame holding the logged-in client, its tree's current node being the given one.</summary>
        private static MainFrame Frame(StandIn s, NodeEx node)
        {
            MainFrame frame = (MainFrame)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainFrame));
            typeof(MainFrame).GetField("_currentClient", Flags).SetValue(frame, s.Client);
            typeof(MainFrame).GetField("_currNode", Flags).SetValue(frame, node);
            typeof(MainFrame).GetField("_sysConfig", Flags).SetValue(frame, new SysConfigParam());
            return frame;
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
            using (MainWindow w = new MainWindow(s))
            {
                box.Start();
                w.LogIn();
                int step = 0;
                string shown = null;
                string done = null;
                DateTime shownAt = DateTime.MinValue;
                Modal.Answer(() => w.Menu(w.Chls[0], SysConfigParam.RightMenuType.CommSet), f =>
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
            using (MainWindow w = new MainWindow(s))
            {
                w.LogIn();
                Form add = null;
                bool opened = false;
                string refusal = null;
                int listed = -1;
                Modal.Answer(() => w.Menu(w.Chls[0], SysConfigParam.RightMenuType.CommSet), f =>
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

        /// <summary>
        /// The combined-device window from the main frame's tree (OnAddCombMap_Click) on a frame
        /// holding the logged-in client: a new device number given, each free main channel mapped
        /// in order, eight a row, then saved.
        /// </summary>
        [Fact]
        public void ACombinedDeviceAddedMapsTheChannelsNoOtherTakesInOrder()
        {
            using (StandIn s = new StandIn(o => o.DevType = (byte)DevType.type.IRCH_16S))
            {
                // The server holds combined device 5: the cabinet's channels 1 and 2 at 5-1-3 and 5-1-4.
                s.Server.Device.CombMaps[5] = Enumerable.Range(1, 2).Select(i => new BTSCS.CombMap
                {
                    DevType = s.Options.DevType, CombDevID = 5, CombUnitID = 1, CombChlID = (byte)(i + 2),
                    RealDevID = (byte)s.Options.DevID, RealUnitID = 0, RealChlID = (byte)i
                }).ToList();
                Assert.Equal(8, LoggedIn(s).Count);
                Assert.NotNull(s.WaitFor(e => s.Client.LookForCombMap(5).Count == 2));

                MainFrame frame = Frame(s, new NodeEx { SvrIP = "127.0.0.1" });
                Modal.Answer(() => typeof(MainFrame).GetMethod("OnAddCombMap_Click", Flags).Invoke(frame, null), f =>
                {
                    if (f is CurrentView.ChlView.AddCombDevID)
                    {
                        ((Control)Field(f, "txtDevID")).Text = "6";
                        Call(f, "btnOK_Click");
                        return true;
                    }
                    if (f is ChlMap.ChlSupperMapView)
                    {
                        typeof(ChlMap.ChlMapView).GetMethod("StripMenuItemMain8_Click", Flags).Invoke(f, new object[] { null, EventArgs.Empty });
                        typeof(ChlMap.ChlMapView).GetMethod("StripMenuItemSave_Click", Flags).Invoke(f, new object[] { null, EventArgs.Empty });
                        return true;
                    }
                    return false;
                });

                // Device 6 takes the six channels device 5 leaves, from 6-1-1 on.
                Assert.NotNull(s.WaitFor(e => s.Client.LookForCombMap(6).Count == 6));
                List<BTSCS.CombMap> added = s.Server.Device.CombMaps[6];
                Assert.Equal(new[] { 3, 4, 5, 6, 7, 8 }, added.Select(m => (int)m.RealChlID));
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, added.Select(m => (int)m.CombChlID));
                Assert.All(added, m => Assert.True(m.CombUnitID == 1 && m.RealUnitID == 0 && m.RealDevID == s.Options.DevID));
            }
        }

        /// <summary>
        /// The tree menu's modify (MenuItemModifyCombMap_Click) on a combined device's node (type
        /// 0xFF, its real type the cabinet's): the window lists the cabinet's channels with the
        /// device's own maps in place, the free channels mapped eight a row, then saved.
        /// </summary>
        [Fact]
        public void ACombinedDeviceModifiedKeepsItsChannelsAndMapsTheRest()
        {
            using (StandIn s = new StandIn(o => o.DevType = (byte)DevType.type.IRCH_16S))
            {
                // Combined device 5 maps the cabinet's channels 1 and 2 at 5-1-3 and 5-1-4.
                s.Server.Device.CombMaps[5] = Enumerable.Range(1, 2).Select(i => new BTSCS.CombMap
                {
                    DevType = s.Options.DevType, CombDevID = 5, CombUnitID = 1, CombChlID = (byte)(i + 2),
                    RealDevID = (byte)s.Options.DevID, RealUnitID = 0, RealChlID = (byte)i
                }).ToList();
                LoggedIn(s);
                Assert.NotNull(s.WaitFor(e => s.Client.LookForCombMap(5).Count == 2));

                NodeEx node = new NodeEx { SvrIP = "127.0.0.1", DeviceType = DevType.type.combDev, RealDevType = DevType.type.IRCH_16S, DevID = 5 };
                MainFrame frame = Frame(s, node);
                Modal.Answer(() => Call(frame, "MenuItemModifyCombMap_Click"), f =>
                {
                    if (f is ChlMap.ChlSupperMapView)
                    {
                        typeof(ChlMap.ChlMapView).GetMethod("StripMenuItemMain8_Click", Flags).Invoke(f, new object[] { null, EventArgs.Empty });
                        typeof(ChlMap.ChlMapView).GetMethod("StripMenuItemSave_Click", Flags).Invoke(f, new object[] { null, EventArgs.Empty });
                        return true;
                    }
                    return false;
                });

                // Channels 1 and 2 stay at 5-1-3 and 5-1-4; 3 to 8 fill the row's free places.
                Assert.NotNull(s.WaitFor(e => s.Client.LookForCombMap(5).Count == 8));
                List<BTSCS.CombMap> maps = s.Server.Device.CombMaps[5].OrderBy(m => m.RealChlID).ToList();
                Assert.Equal(new[] { 3, 4, 1, 2, 5, 6, 7, 8 }, maps.Select(m => (int)m.CombChlID));
                Assert.All(maps, m => Assert.True(m.CombUnitID == 1 && m.RealUnitID == 0 && m.RealDevID == s.Options.DevID));
            }
        }
    }
}
