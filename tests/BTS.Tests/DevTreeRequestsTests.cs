using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using BTS.CurrentView;
using BTS.DevTree;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The main window against the BtsServer stand-in, its device selected in the device tree: the
    /// device menu's version info and modify remark, and a channel's protection in the alarm window.
    /// </summary>
    public class DevTreeRequestsTests
    {
        /// <summary>
        /// Both non-public and public instance members, so private fields and click handlers of
        /// MainFrame and its windows can be read or invoked.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Polls on the calling UI thread; Application.DoEvents lets queued messages and invokes
        /// run between checks, so state set by the window's own handlers can appear. Returns false
        /// at the deadline: 30000 ms with 50 ms sleeps allows about 600 checks.
        /// </summary>
        private static bool PumpUntil(Func<bool> done, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (done())
                {
                    return true;
                }
                System.Threading.Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// Starts the main window on a stand-in, waits for its device online in the tree and selects
        /// it, then runs the job with the window, the stand-in and the client's events.
        /// </summary>
        private static void WithDevice(Action<MainFrame, BtsServer.BtsServer, BlockingCollection<NetEvent>> job)
        {
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            options.Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            options.Units = 1;
            options.RtPeriodMs = 200;
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                MainFrame frame = new MainFrame(false, false);
                try
                {
                    frame.Show();
                    Client client = frame.DicClient["127.0.0.1"];
                    BlockingCollection<NetEvent> events = new BlockingCollection<NetEvent>();
                    // Attached before the port is changed, so messages the client raises after the
                    // change reach the collection the job drains.
                    client.OnLineMsg += e => events.Add(e);
                    client.Port = options.Port.ToString();
                    MethodInfo lookForDev = typeof(MainFrame).GetMethod("LookForDev", Flags);
                    NodeEx dev = null;
                    // The lambda reassigns dev on every pass; all three conditions must hold
                    // together: the node found, online, and listing eight channels.
                    Assert.True(PumpUntil(() => (dev = (NodeEx)lookForDev.Invoke(frame, new object[] { "127.0.0.1", (DevType.type)options.DevType, options.DevID })) != null && dev.IsOnline && dev.ListChl.Count == 8));
                    DevComponents.AdvTree.AdvTree tree = (DevComponents.AdvTree.AdvTree)typeof(MainFrame).GetField("advTree1", Flags).GetValue(frame);
                    tree.SelectedNode = dev;
                    // The selection is applied by the frame's own handling, so the test pumps
                    // until its private current node is the selected one.
                    Assert.True(PumpUntil(() => typeof(MainFrame).GetField("_currNode", Flags).GetValue(frame) == dev));
                    job(frame, server, events);
                }
                finally
                {
                    MainFrameTests.Close(frame);
                }
            }
        }

        [Fact]
        public void VersionInfoListsTheVersionsOfTheDevicesChannels()
        {
            WithDevice((frame, server, events) =>
            {
                ListView list = null;
                // The answer lambda returns false until the version list holds eight rows, so the
                // window is cancelled only once it is filled.
                Modal.Answer(() => typeof(MainFrame).GetMethod("OnVersion_Click", Flags).Invoke(frame, null), f =>
                {
                    ViewVersion wnd = f as ViewVersion;
                    if (wnd == null) return false;
                    list = (ListView)typeof(ViewVersion).GetField("listViewVersion", Flags).GetValue(wnd);
                    if (list.Items.Count < 8) return false;
                    wnd.DialogResult = DialogResult.Cancel;
                    return true;
                });
                Assert.Equal(8, list.Items.Count);
                // The device's row: the middle machine's, the server's and the lower machine's versions.
                Assert.Equal(server.Device.SoftVersion, list.Items[0].SubItems[5].Text);
                Assert.Contains("(2021.06.17)", list.Items[0].SubItems[7].Text);
                Assert.Equal(BtsServer.SimDevice.XwjSoftVersion, list.Items[7].SubItems[8].Text);
            });
        }

        [Fact]
        public void AModifiedRemarkIsKeptByTheServerAndReadBack()
        {
            WithDevice((frame, server, events) =>
            {
                Modal.Answer(() => typeof(MainFrame).GetMethod("MenuItemModifyRemark_Click", Flags).Invoke(frame, new object[] { null, EventArgs.Empty }), f =>
                {
                    ModifyRemark wnd = f as ModifyRemark;
                    if (wnd == null) return false;
                    wnd.Remark = "Cabinet 3, line 2";
                    wnd.DialogResult = DialogResult.OK;
                    return true;
                });
                NetEvent back = null;
                Assert.True(PumpUntil(() =>
                {
                    NetEvent e;
                    // Drains every queued event and keeps the last getDevInfo one, the reply that
                    // carries the remark read back.
                    while (events.TryTake(out e))
                    {
                        if (e.MsgType == NetEvent.type.getDevInfo) back = e;
                    }
                    return back != null;
                }));
                Assert.Equal("Cabinet 3, line 2", back.Msg2);
                lock (server.Device)
                {
                    Assert.Equal("Cabinet 3, line 2", StrChg.Utf8ToUnicode(server.Device.Remark));
                }
            });
        }

        [Fact]
        public void ADeviceWhoseChannelsAreAllOnlineAndIdleShowsTheFinishIcon()
        {
            WithDevice((frame, server, events) =>
            {
                DevComponents.AdvTree.AdvTree tree = (DevComponents.AdvTree.AdvTree)typeof(MainFrame).GetField("advTree1", Flags).GetValue(frame);
                NodeEx dev = (NodeEx)tree.SelectedNode;
                Assert.True(dev.ListChl.All(c => c.IsOnline && !c.IsRunning));
                // The icon may change a little after selection, so this waits up to 5 s for the
                // index of the "finish" image.
                Assert.True(PumpUntil(() => dev.ImageIndex == tree.ImageList.Images.IndexOfKey("finish"), 5000));
            });
        }

        [Fact]
        public void AStepsProtectionCrossedShowsInTheAlarmWindow()
        {
            WithDevice((frame, server, events) =>
            {
                Client client = frame.DicClient["127.0.0.1"];
                // The lowest-numbered channel is the one the step starts on and the one the alarm
                // must name.
                Channel chl = client.LookForChls((DevType.type)server.Device.DevType, server.Device.DevID).OrderBy(c => c.ChlID).First();
                // A discharge whose lower voltage protection lies above the cell's voltage.
                StepItem dchg = new StepItem { StepID = 1, StepTypee = StepType.type.CC_DChg };
                dchg.Limit.limitCurr = "1000";
                dchg.Limit.cutoffVolt = "2800";
                dchg.Limit.limitTime = "3600";
                dchg.Prt.prtVoltL = "3900";
                Step step = new Step();
                step.ListStep.Add(dchg);
                // The barcode binds the start to this single channel by type, device, unit and
                // channel number.
                BarcodeDefine barcode = new BarcodeDefine { DevType = (byte)chl.DevType, DevID = chl.DevID, UnitID = chl.UnitID, ChlID = chl.ChlID };
                client.SendStartStep(chl.DevType, chl.DevID, step, new List<BarcodeDefine> { barcode });

                FieldInfo alarmWnd = typeof(MainFrame).GetField("_alarmWnd", Flags);
                IList alarms = null;
                // The alarm window may not exist yet, so it is checked for null before its private
                // alarm list is read.
                Assert.True(PumpUntil(() => alarmWnd.GetValue(frame) != null
                    && (alarms = (IList)typeof(AlarmWnd).GetField("_listAlarm", Flags).GetValue(alarmWnd.GetValue(frame))).Count > 0));
                object alarm = alarms[0];
                Assert.Equal(chl.ChlID, ((ChlBase)alarm.GetType().GetProperty("Chl", Flags).GetValue(alarm)).ChlID);
                // The window's row names the channel as the channel itself does (type-device-unit-channel).
                object wnd = alarmWnd.GetValue(frame);
                DataGridView grid = (DataGridView)typeof(AlarmWnd).GetField("dataGridViewX1", Flags).GetValue(wnd);
                DataGridViewColumn column = (DataGridViewColumn)typeof(AlarmWnd).GetField("colGradChl", Flags).GetValue(wnd);
                Assert.Equal(chl.ToString(), grid.Rows[0].Cells[column.Index].FormattedValue);
                Assert.EndsWith(BtsServer.SimChannel.LogVolLower.ToString(), (string)alarm.GetType().GetProperty("Tip", Flags).GetValue(alarm));
                // The channel itself must also report protected and a nonzero voice-light state,
                // not only the window.
                Assert.Equal((uint)BTSPLUS.TChStatus.esProtected, chl.WorkType);
                Assert.NotEqual(0u, chl.VoiceLightState);
            });
        }
    }
}
