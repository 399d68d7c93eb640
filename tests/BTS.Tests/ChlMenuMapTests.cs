/*
 * Checks the channel menu's map commands against a StandIn server: parallel linking and freeing,
 * the aux channel map, combined devices, and the map window of a DevType83 device. Most tests act
 * through MainWindow by clicking channels and choosing a menu item. Others call ChlViewRightMenu
 * or MainFrame handlers by reflection, with a client logged in by LoggedIn and a tree node from
 * DeviceNode. Results are judged either on the client's channels after later real-time or map
 * events, or on what the server device has stored. Map windows are modal, so they are driven
 * inside Modal.Answer callbacks that fill them, save them, and return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// The channel menu's maps (ChlViewRightMenu: parallel, free parallel, the channel map with its
    /// aux channels) chosen on the channels clicked in the main window on the BtsServer stand-in,
    /// each seen in the channels as the window's client gets them back.
    /// </summary>
    public class ChlMenuMapTests
    {
        /// <summary>
        /// Reaches private handlers and fields of the map window, the main frame and the login
        /// window.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>The operator logs in with UserLogin; the upper layer marks the client logged in.</summary>
        private static List<Channel> LoggedIn(StandIn s)
        {
            // The channel map must arrive before the login, or Channels below returns nothing.
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
            SysConfigParam config = new SysConfigParam();
            config.Authority = SysConfigParam.AuthorityType.BTSServer;
            using (UserLogin wnd = new UserLogin(s.Client, "admin", UserLogin.type.Login, config))
            {
                wnd.UserName = "admin";
                ((Control)typeof(UserLogin).GetField("txtPwd", Flags).GetValue(wnd)).Text = "admin";
                // OnOK is called directly; the reply is matched to this window through Msg3.
                typeof(UserLogin).GetMethod("OnOK", Flags).Invoke(wnd, null);
                NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.getPopedom && x.Msg3 == wnd);
                Assert.NotNull(e);
                PacketGetPopedomResp.UGroupInfo group = ((List<PacketGetPopedomResp.UGroupInfo>)e.Msg1)[0];
                group.Popedom = UserLogin.BackwardSolutionlPepodomCode(group.Popedom);
                // Marks the client logged in with the first group and user of the reply.
                s.Client.SetUserLoginSuccess(group, ((List<PacketGetPopedomResp.UserInfo>)e.Msg2)[0]);
            }
            return Channels(s);
        }

        private static List<Channel> Channels(StandIn s)
        {
            // The device's channels ordered by ChlID, so index 0 is always the lowest channel.
            return s.Client.LookForChls((DevType.type)s.Options.DevType, s.Options.DevID).OrderBy(c => c.ChlID).ToList();
        }

        /// <summary>
        /// A tree node for the StandIn's device, marked online on the loopback address, as the map
        /// handler and tree delete expect.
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

        [Fact]
        public void ParallelFromTheMenuLinksTheChannelsToTheFirstUntilFreed()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = new MainWindow(s))
            {
                w.LogIn();
                // The first three channels are next to each other, so they can be paralleled.
                List<Channel> chls = w.Chls.Take(3).ToList();
                Channel main = chls[0];
                w.Click(chls[0]);
                w.CtrlClick(chls[1]);
                w.CtrlClick(chls[2]);

                // The menu is opened on the first selected channel, which becomes the main
                // channel.
                w.Menu(main, SysConfigParam.RightMenuType.Parall);
                // Waits for the real-time round in which the main channel holds both other
                // channels.
                Assert.NotNull(w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && main.ParallChls.Count == 2));
                Assert.Equal(new[] { chls[1], chls[2] }, main.ParallChls);
                // The link also runs back from each linked channel to the main one.
                Assert.Same(main, chls[2].ParallMainChl);

                // The main channel (whose cell now spans the group) frees the group.
                w.Click(main);
                // Freeing from the main channel empties its list, and the linked channels lose
                // their main channel.
                w.Menu(main, SysConfigParam.RightMenuType.FreeParall);
                Assert.NotNull(w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData && main.ParallChls.Count == 0));
                Assert.Null(chls[1].ParallMainChl);
            }
        }

        [Fact]
        public void ParallelOfChannelsThatAreNotNeighboursIsRefusedAndNothingIsLinked()
        {
            using (StandIn s = new StandIn())
            using (MainWindow w = new MainWindow(s))
            {
                w.LogIn();
                List<Channel> chls = w.Chls;
                w.Click(chls[0]);
                // Channels 0 and 2 leave out channel 1, so the selection is not continuous.
                w.CtrlClick(chls[2]);

                w.Menu(chls[0], SysConfigParam.RightMenuType.Parall);
                // The refusal shows as the menu item's tooltip, set to the not-continuous text.
                Assert.Equal(Resource.chlNotContinue, w.Item(SysConfigParam.RightMenuType.Parall).ToolTipText);
                // Two rounds of real-time data later nothing is linked.
                w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData);
                w.WaitFor(e => e.MsgType == NetEvent.type.RecRtData);
                // Nothing was sent, so neither side of a link exists.
                Assert.Empty(chls[0].ParallChls);
                Assert.Null(chls[2].ParallMainChl);
            }
        }

        [Fact]
        public void AnAuxTemperatureMappedToAllChannelsShowsOnTheChannelsTheDeviceMapsItTo()
        {
            using (StandIn s = new StandIn())
            {
                // The device has a lower machine of 4 temperature points after its main unit.
                s.Server.Device.AuxTempCount = 4;
                // The window is built after the aux count is set, so the map it opens lists those
                // points.
                using (MainWindow w = new MainWindow(s))
                {
                    w.LogIn();

                    bool shown = false;
                    // Only the map view is handled; other forms are left untaken.
                    Modal.Answer(() => w.Menu(w.Chls[0], SysConfigParam.RightMenuType.Map), f =>
                    {
                        ChlMap.ChlMapView wnd = f as ChlMap.ChlMapView;
                        if (wnd == null)
                        {
                            return false;
                        }
                        // The grid lists the aux channels; the first temperature point is mapped to all
                        // channels from its row's menu, then the map is saved.
                        DataGridView grid = (DataGridView)typeof(ChlMap.ChlMapView).GetField("dataGridViewChlInfo", Flags).GetValue(wnd);
                        // The row of the aux temperature point with TypeID 1, found by the channel
                        // type 100 plus AUXTEMP held by each row's first cell.
                        DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r =>
                        {
                            ChlMap.MapNodeChl node = (ChlMap.MapNodeChl)r.Cells[0].Value;
                            return node.ChannelType == (ChlType.type)(100 + (int)BTSPLUS.TDataType.AUXTEMP) && node.TypeID == 1;
                        });
                        // The current cell decides which row the row menu acts on.
                        grid.CurrentCell = row.Cells[0];
                        typeof(ChlMap.ChlMapView).GetMethod("MenuItemMapToAllChl_Click", Flags).Invoke(wnd, new object[] { null, null });
                        // Saving sends the map; the events below confirm that the server took it
                        // and that the client's map was refreshed.
                        typeof(ChlMap.ChlMapView).GetMethod("StripMenuItemSave_Click", Flags).Invoke(wnd, new object[] { null, null });
                        shown = true;
                        return true;
                    });
                    Assert.True(shown);

                    Assert.NotNull(w.WaitFor(e => e.MsgType == NetEvent.type.successSendMap));
                    Assert.NotNull(w.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
                    // Each channel the device now maps the point to shows it as its aux channel; the
                    // others have none.
                    Dictionary<uint, BTSPLUS.TAuxChlMap> maps = s.Server.Device.AuxMaps;
                    // The device must map the point to at least one channel, or the loop below
                    // checks nothing.
                    Assert.NotEmpty(maps);
                    foreach (Channel chl in w.Chls)
                    {
                        // Channels the device does not map the point to must have no aux channel.
                        if (!maps.ContainsKey((uint)chl.ChlID))
                        {
                            Assert.Empty(chl.ListAuxChl);
                            continue;
                        }
                        // A mapped channel has exactly that one aux channel, of the aux
                        // temperature type and TypeID 1.
                        AuxChl aux = Assert.Single(chl.ListAuxChl);
                        Assert.Equal((ChlType.type)(100 + (int)BTSPLUS.TDataType.AUXTEMP), aux.ChlType);
                        Assert.Equal(1u, aux.TypeID);
                    }
                }
            }
        }

        [Fact]
        public void ACombinedDeviceIsListedWithItsChannelsUntilDeletedFromTheTree()
        {
            using (StandIn s = new StandIn())
            {
                // The server holds combined device 5: its unit 1 maps channels 1 and 2 of the cabinet.
                s.Server.Device.CombMaps[5] = Enumerable.Range(1, 2).Select(i => new CombMap
                {
                    DevType = s.Options.DevType, CombDevID = 5, CombUnitID = 1, CombChlID = i,
                    RealDevID = (byte)s.Options.DevID, RealUnitID = 0, RealChlID = i
                }).ToList();
                // The client logs in with the combined map already held by the server.
                List<Channel> chls = LoggedIn(s);
                // Waits until the client has both entries of combined device 5.
                Assert.NotNull(s.WaitFor(e => s.Client.LookForCombMap(5).Count == 2));
                // Device 5 is the only combined device the client lists.
                Assert.Equal(new List<int> { 5 }, s.Client.LookForAllDevID(DevType.type.combDev));
                // Combined address 5/1/2 resolves to the very Channel object of the real channel
                // it maps to.
                Assert.Same(chls[1], s.Client.LookForChl(DevType.type.combDev, 5, 1, 2));

                // The tree's delete on the combined device's node, confirmed.
                MainFrame frame = (MainFrame)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainFrame));
                // The node is turned into combined device 5, the one the delete acts on.
                NodeEx node = DeviceNode(s);
                node.DeviceType = DevType.type.combDev;
                node.DevID = 5;
                // The frame is made without running its constructor, so only these two fields are
                // set for the delete handler to read.
                typeof(MainFrame).GetField("_currentClient", Flags).SetValue(frame, s.Client);
                typeof(MainFrame).GetField("_currNode", Flags).SetValue(frame, node);
                // The delete's confirmation is answered Yes.
                Modal.Answer(() => typeof(MainFrame).GetMethod("OnDelOfflineDev_Click", Flags).Invoke(frame, null), f => Modal.Reply(f, DialogResult.Yes));

                // The server's DelCombMap event confirms the delete.
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.DelCombMap));
                Assert.Empty(s.Client.LookForAllDevID(DevType.type.combDev));
                // After the delete, the combined address no longer resolves to a channel.
                Assert.Null(s.Client.LookForChl(DevType.type.combDev, 5, 1, 2));
            }
        }

        /// <summary>
        /// The channel map of a device of the 8.3 protocol: the set-map window opens laid out (the
        /// channel grid and the map side by side, filling it, the default map items named); the
        /// map cleared and saved reaches the server as the old map deleted and the new one set.
        /// </summary>
        [Fact]
        public void TheMapWindowOfAn83DeviceOpensLaidOutAndItsSavedMapReachesTheServer()
        {
            // The StandIn's device is made of type DevType83, which gives it this map window.
            using (StandIn s = new StandIn(o => o.DevType = (byte)DevType.type.DevType83))
            using (MainWindow w = new MainWindow(s))
            {
                w.LogIn();
                List<Channel> chls = w.Chls;
                bool shown = false;
                Modal.Answer(() => w.Menu(chls[0], SysConfigParam.RightMenuType.Map), f =>
                {
                    ChlMap.ChlMapView wnd = f as ChlMap.ChlMapView;
                    if (wnd == null)
                    {
                        return false;
                    }
                    // The window's layout is read from its private controls once it is shown.
                    SplitContainer split = (SplitContainer)typeof(ChlMap.ChlMapView).GetField("splitContainer1", Flags).GetValue(wnd);
                    Control grid = (Control)typeof(ChlMap.ChlMapView).GetField("dataGridViewChlInfo", Flags).GetValue(wnd);
                    Control map = (Control)typeof(ChlMap.ChlMapView).GetField("panelMap", Flags).GetValue(wnd);
                    ToolStripItem main8 = (ToolStripItem)typeof(ChlMap.ChlMapView).GetField("StripMenuItemMain8", Flags).GetValue(wnd);
                    Assert.Equal(DockStyle.Fill, split.Dock);
                    // The splitter sits 250 pixels in, and the map side is wider than the channel
                    // grid.
                    Assert.Equal(250, split.SplitterDistance);
                    Assert.Equal(DockStyle.Fill, grid.Dock);
                    Assert.Equal(DockStyle.Fill, map.Dock);
                    Assert.True(map.Width > grid.Width, map.Width + " " + grid.Width);
                    // The default main map item must carry a name.
                    Assert.NotEqual(string.Empty, main8.Text);
                    // The grid lists one row per channel of the device.
                    Assert.Equal(chls.Count, ((DataGridView)grid).Rows.Count);

                    // The map is cleared and then saved, so the server receives an empty map.
                    typeof(ChlMap.ChlMapView).GetMethod("StripMenuItemClear_Click", Flags).Invoke(wnd, new object[] { null, null });
                    typeof(ChlMap.ChlMapView).GetMethod("StripMenuItemSave_Click", Flags).Invoke(wnd, new object[] { null, null });
                    shown = true;
                    return true;
                });
                Assert.True(shown);

                // A non-null map shows the save has reached the server; being empty, it holds
                // nothing of an earlier map.
                Assert.NotNull(s.WaitFor(e => s.Server.Device.ChlMap83 != null));
                Assert.Empty(s.Server.Device.ChlMap83);
            }
        }

        /// <summary>
        /// On an 8.3 device's map window the map cleared, the first channel of the list dragged onto the first main
        /// slot and saved: the server gets that channel as the slot's main channel.
        /// </summary>
        [Fact]
        public void AMainChannelDroppedOnAMainSlotOfAn83DeviceIsKeptAndSaved()
        {
            using (StandIn s = new StandIn(o => o.DevType = (byte)DevType.type.DevType83))
            {
                // Only the client's login is needed here, since the handler is called directly.
                LoggedIn(s);
                // OnMenuMap is called with a device node instead of a clicked channel.
                MethodInfo onMap = typeof(MainFrame).Assembly.GetType("BTS.ChlViewRightMenu").GetMethods(Flags).Single(x => x.Name == "OnMenuMap");
                Modal.Answer(() => onMap.Invoke(null, new object[] { new SysConfigParam(), s.Client, DeviceNode(s) }), f =>
                {
                    ChlMap.ChlMapView wnd = f as ChlMap.ChlMapView;
                    if (wnd == null)
                    {
                        return false;
                    }
                    Type t = typeof(ChlMap.ChlMapView);
                    Control grid = (Control)t.GetField("dataGridViewChlInfo", Flags).GetValue(wnd);
                    object panel = t.GetField("panelMap", Flags).GetValue(wnd);
                    // The first map slot's main rectangle, in the map panel's coordinates.
                    System.Drawing.Rectangle slot = ((List<ChlMap.PanelChl>)panel.GetType().GetField("_listChlPanel", Flags).GetValue(panel))[0].MainPanel.Rect;
                    // The splitter distance is the offset between the grid's coordinates and the
                    // map panel's.
                    int split = ((SplitContainer)t.GetField("splitContainer1", Flags).GetValue(wnd)).SplitterDistance;
                    // Cleared first, so the dropped channel is the only entry of the saved map.
                    t.GetMethod("StripMenuItemClear_Click", Flags).Invoke(wnd, new object[] { null, null });
                    // Pressed on the first row's cell, let go over the slot (the grid's own coordinates).
                    t.GetMethod("dataGridView1_CellMouseDown", Flags).Invoke(wnd, new object[] { grid, new DataGridViewCellMouseEventArgs(0, 0, 5, 5,
                        new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                    // The drop point is the slot's centre moved by the splitter distance into grid
                    // coordinates; with a splitter at 250 and a slot at X 10, 100 wide, x is 250 +
                    // 10 + 50 = 310.
                    t.GetMethod("Form1_MouseUp", Flags).Invoke(wnd, new object[] { grid, new MouseEventArgs(MouseButtons.Left, 1,
                        split + slot.X + slot.Width / 2, slot.Y + slot.Height / 2, 0) });
                    t.GetMethod("StripMenuItemSave_Click", Flags).Invoke(wnd, new object[] { null, null });
                    return true;
                });

                // Waits until the saved map has reached the server device.
                Assert.NotNull(s.WaitFor(e => s.Server.Device.ChlMap83 != null));
                PacketSetChlMapDb.ChlMap map = Assert.Single(s.Server.Device.ChlMap83);
                // The single entry's unit, channel, aux channel and real channel fields must read
                // 1, 1, 0, 0.
                Assert.Equal(new byte[] { 1, 1, 0, 0 }, new[] { map.UnitIDMap, map.ChlIDMap, map.AuxChlIDMap, map.RealChlID });
            }
        }
    }
}
