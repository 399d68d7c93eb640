/*
 * Drives the channel menu's BMS frame commands through reflection on a logged-in StandIn client
 * and checks what the server side records or keeps sending. LoggedIn waits for the channel map,
 * logs in as admin and returns the lowest-numbered channel. SendCan saves a one-message CAN
 * configuration as the last send, opens the send dialog from the menu and confirms it. The tests
 * then read that send back from the history window, check that a frame without its CAN interface
 * is refused, or stop the frames only after a Yes. Sending reads the server device's BMS send
 * state, so it only reflects a command once real-time data has had time to arrive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BTSCS;
using Common;
using Network;
using Steps;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The BMS frames of the channel menu (ChlViewRightMenu.BmsPauseThermostat): the send dialog (027 BinDataWnd) sends
    /// the frames through Network.Client to the BtsServer stand-in's unit and keeps each send in the
    /// server's database, where the send history (027 BinDataHistory) reads it back.
    /// </summary>
    public class BmsFrameTests : IClassFixture<MariaDb>
    {
        /// <summary>
        /// Covers private, public, static and instance members, so one set of flags reaches both
        /// the menu's static handlers and the forms' private fields and click handlers.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public BmsFrameTests(MariaDb db)
        {
        }

        /// <summary>
        /// Calls a static handler of BTS.ChlViewRightMenu by name, with the type looked up by name
        /// in MainFrame's assembly. Single throws if the name is missing or overloaded. Trailing
        /// parameters are padded with Type.Missing so they take their defaults: a handler of 6
        /// parameters given 4 args gets 2 Type.Missing. Passing more args than parameters makes the
        /// Repeat count negative and throws.
        /// </summary>
        private static void Menu(string name, params object[] args)
        {
            MethodInfo m = typeof(MainFrame).Assembly.GetType("BTS.ChlViewRightMenu").GetMethods(Flags).Single(x => x.Name == name);
            m.Invoke(null, args.Concat(Enumerable.Repeat(Type.Missing, m.GetParameters().Length - args.Length)).ToArray());
        }

        /// <summary>The operator logs in.</summary>
        private static Channel LoggedIn(StandIn s)
        {
            // The channel map must have arrived first, or LookForChls below finds no channels to
            // return.
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
            SysConfigParam config = new SysConfigParam();
            config.Authority = SysConfigParam.AuthorityType.BTSServer;
            // The BTSServer authority in the config is what this login is run under.
            using (UserLogin wnd = new UserLogin(s.Client, "admin", UserLogin.type.Login, config))
            {
                wnd.UserName = "admin";
                ((Control)typeof(UserLogin).GetField("txtPwd", Flags).GetValue(wnd)).Text = "admin";
                // OnOK is called directly instead of clicking. The reply comes back as a
                // getPopedom event whose Msg3 is this window, which ties the event to this login.
                typeof(UserLogin).GetMethod("OnOK", Flags).Invoke(wnd, null);
                NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.getPopedom && x.Msg3 == wnd);
                Assert.NotNull(e);
                PacketGetPopedomResp.UGroupInfo group = ((List<PacketGetPopedomResp.UGroupInfo>)e.Msg1)[0];
                // The group's rights code is passed through BackwardSolutionlPepodomCode before
                // use, as the client's own login path expects it.
                group.Popedom = UserLogin.BackwardSolutionlPepodomCode(group.Popedom);
                // Marks the client logged in with the first group and user of the reply, as the
                // upper layer would after a successful login.
                s.Client.SetUserLoginSuccess(group, ((List<PacketGetPopedomResp.UserInfo>)e.Msg2)[0]);
            }
            // Picks the device's lowest ChlID channel; First throws if the device has none.
            return s.Client.LookForChls((DevType.type)s.Options.DevType, s.Options.DevID).OrderBy(c => c.ChlID).First();
        }

        /// <summary>
        /// The CAN send of the menu, its dialog opened with the frames last sent (one CAN package
        /// of one message on interface canID) and confirmed; other dialogs go to answer.
        /// </summary>
        private static bool SendCan(StandIn s, Channel chl, uint canID, Func<Form, bool> answer = null)
        {
            // Builds and saves the last-sent configuration the dialog opens with: one canBin DBC
            // on interface canID holding message BMS_1 with eight data bytes 1 to 8.
            RightSendDbcConfig last = new RightSendDbcConfig();
            Common.DBC can = new Common.DBC { sendType = Common.DBC.Type.canBin, CanID = canID };
            can.messages.Add(new DBCMessage { Name = "BMS_1", nMessage_Id = 0x18FF50E5, ListBinData = new List<byte> { 1, 2, 3, 4, 5, 6, 7, 8 } });
            last.ListCanBin.Add(can);
            last.SaveConfig();
            SysConfigParam config = new SysConfigParam();
            // A DBC count of 1 in the config handed to the menu handler.
            config.sysSet.CanDbcCount = 1;

            // Captured by the callback, so after the handler returns it shows whether the send
            // dialog was ever shown.
            BinDataWnd wnd = null;
            // Runs the menu handler, and every form it shows passes through the callback.
            Modal.Answer(() => Menu("OnSendBmsDataFrame", config, s.Client, chl, new List<Channel> { chl }), f =>
            {
                if (!(f is BinDataWnd))
                {
                    // Any other form (such as a refusal message box) is left to answer; with no
                    // answer it is not taken.
                    return answer != null && answer(f);
                }
                wnd = (BinDataWnd)f;
                // The OK click is queued with BeginInvoke, so it runs on the dialog's message loop
                // after the callback returns and the dialog is showing modally.
                f.BeginInvoke(new Action(() => typeof(BinDataWnd).GetMethod("btnOk_Click", Flags).Invoke(f, new object[] { null, null })));
                return true;
            });
            // True only when the dialog appeared and closed with OK; a dialog that never showed or
            // was cancelled gives false.
            return wnd != null && wnd.DialogResult == DialogResult.OK;
        }

        /// <summary>
        /// True when the server device has an entry under key 0 in BmsSends and its Any is set.
        /// </summary>
        private static bool Sending(StandIn s)
        {
            BtsServer.SimDevice.BmsSend send;
            return s.Server.Device.BmsSends.TryGetValue(0, out send) && send.Any;
        }

        [MariaDbFact]
        public void CanFramesSentFromTheMenuShowInTheChannelsSendHistory()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = LoggedIn(s);
                // Interface 1 is set, so the send passes the dialog's check and is kept in the
                // database.
                Assert.True(SendCan(s, chl, 1));
                SysConfigParam config = new SysConfigParam();

                // The send history of the channel lists the send, newest first, and shows its frame.
                BinDataHistory history = null;
                // The callback takes the history window only once its grid has rows, so a window
                // still loading is not closed too early.
                Modal.Answer(() => Menu("OnBinDataHistory", config, s.Client, chl, new List<Channel> { chl }), f =>
                {
                    history = f as BinDataHistory;
                    DataGridView grid = history == null ? null : (DataGridView)typeof(BinDataHistory).GetField("dataGridViewBinData", Flags).GetValue(history);
                    if (grid == null || grid.RowCount == 0)
                    {
                        return false;
                    }
                    // Closing the window lets the modal menu handler return so the test can go on.
                    history.Close();
                    return true;
                });
                Assert.NotNull(history);
                // The window's private log list is read after it has closed, so its first entry is
                // the newest send.
                System.Collections.IList logs = (System.Collections.IList)typeof(BinDataHistory).GetField("listBinDataLog", Flags).GetValue(history);
                Assert.NotEmpty(logs);
                object log = logs[0];
                Assert.Equal(chl.ChlID, (int)log.GetType().GetProperty("ChlID").GetValue(log));
                // The stored bytes parse back as ProtocSendDBC and must hold exactly the one
                // message SendCan saved.
                ProtocSendDBC frames = ProtocSendDBC.ParseFrom((byte[])log.GetType().GetProperty("BinData").GetValue(log));
                Assert.Equal(0x18FF50E5u, Assert.Single(frames.DBCDataList).MessageID);
            }
        }

        /// <summary>
        /// Interface 0 counts as not set: the dialog shows a message box and the send never leaves
        /// the client.
        /// </summary>
        [MariaDbFact]
        public void AFrameWithoutItsCanInterfaceIsRefusedAndNothingIsSent()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = LoggedIn(s);
                string refused = null;
                bool sent = SendCan(s, chl, 0, f =>
                {
                    // Only the message box is handled; the send dialog itself is not confirmed
                    // here.
                    if (f.GetType().Name != "MessageBoxForm")
                    {
                        return false;
                    }
                    // The box's text is read before the reply closes it.
                    refused = (string)f.GetType().GetField("msgbox_text", Flags).GetValue(f);
                    Modal.Reply(f, DialogResult.OK);
                    // The user gives up: the dialog is closed.
                    Application.OpenForms.OfType<BinDataWnd>().Single().DialogResult = DialogResult.Cancel;
                    return true;
                });
                // The send dialog ended with Cancel, so SendCan reports no send.
                Assert.False(sent);
                Assert.Equal(Common.Resource.Resource.CanIDNoSet, refused);
                // One round of real-time data gives the server time to have acted, so a false from
                // Sending is meaningful.
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData));
                Assert.False(Sending(s));
            }
        }

        /// <summary>
        /// Stopping asks first: a No leaves the unit sending, a Yes stops it.
        /// </summary>
        [MariaDbFact]
        public void StopSendingIsAskedFirstAndStopsTheUnitsFramesOnYes()
        {
            using (StandIn s = new StandIn())
            {
                Channel chl = LoggedIn(s);
                Assert.True(SendCan(s, chl, 1));
                // The frames must be running before the stop is tried, or the No case proves
                // nothing.
                Assert.NotNull(s.WaitFor(e => Sending(s)));

                // No comes first so that the unit is still sending when the Yes is tried.
                foreach (DialogResult reply in new[] { DialogResult.No, DialogResult.Yes })
                {
                    // The trailing 0 is passed as the handler's last argument; the confirmation
                    // box gets the round's reply.
                    Modal.Answer(() => Menu("OnStopBmsDataFrame", new SysConfigParam(), s.Client, chl, new List<Channel> { chl }, 0),
                        f => Modal.Reply(f, reply));
                    // Two rounds of real-time data pass before the server state is checked, so the
                    // stop has reached the device.
                    Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData));
                    Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.RecRtData));
                    // Still sending after No, stopped after Yes.
                    Assert.Equal(reply == DialogResult.No, Sending(s));
                }
            }
        }
    }
}
