using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using BTS.ChlView;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    public class MainFrameTests
    {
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

        [Fact]
        public void MainWindowShowsTheServersDeviceAndItsChannelsLiveValues()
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
                    // The start: the shipped server list is 127.0.0.1; its client is pointed at the stand-in's port.
                    frame.Show();
                    Client client = frame.DicClient["127.0.0.1"];
                    client.Port = options.Port.ToString();

                    PanelChlView view = null;
                    DevComponents.AdvTree.AdvTree tree = (DevComponents.AdvTree.AdvTree)typeof(MainFrame).GetField("advTree1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frame);
                    MethodInfo lookForDev = typeof(MainFrame).GetMethod("LookForDev", BindingFlags.Instance | BindingFlags.NonPublic);
                    NodeEx dev = null;
                    // Device list -> an online device node under the server, with the channels of its channel map.
                    Assert.True(PumpUntil(() => (dev = (NodeEx)lookForDev.Invoke(frame, new object[] { "127.0.0.1", (DevType.type)options.DevType, options.DevID })) != null && dev.IsOnline && dev.ListChl.Count == 8),
                        "device: " + (dev == null ? "none" : dev.IsOnline + "/" + dev.ListChl.Count));

                    // The channel views' hover timers tick (every 500 ms) while neither view is shown yet.
                    PumpUntil(() => false, 1200);
                    // The user selects the device: its channels fill the channel view and take the real-time values.
                    tree.SelectedNode = dev;
                    FieldInfo currView = typeof(MainFrame).GetField("_currView", BindingFlags.Instance | BindingFlags.NonPublic);
                    FieldInfo currNode = typeof(MainFrame).GetField("_currNode", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.True(PumpUntil(() => (view = currView.GetValue(frame) as PanelChlView) != null && view.Cells.Count == 8 && view.Cells.TrueForAll(c => c.ChlItem.Volt > 0)),
                        "view: " + ((Control)currView.GetValue(frame))?.Name + ", node: " + ((NodeEx)currNode.GetValue(frame))?.Text + ", cells: " + (view == null ? "-" : string.Join(",", view.Cells.ConvertAll(c => c.ChlItem.Volt.ToString()))));
                    // The views' windows are the window thread's: the hidden view's hover timer made none on its own pool thread
                    // (whose messages nobody runs: each later tick would wait on it for good).
                    foreach (string name in new[] { "panelViewSmall", "panelViewMiddle" })
                    {
                        Assert.False(((Control)typeof(MainFrame).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frame)).InvokeRequired, name);
                    }
                }
                finally
                {
                    Close(frame);
                }
            }
        }

        [Fact]
        public void TheListViewShowsTheDevicesChannels()
        {
            using (StandIn s = new StandIn())
            {
                MainFrame frame = new MainFrame(false, false);
                try
                {
                    frame.SysConfig.ViewType = SysConfigParam.View_Type.List;
                    frame.Show();
                    frame.DicClient["127.0.0.1"].Port = s.Options.Port.ToString();
                    BindingFlags inst = BindingFlags.Instance | BindingFlags.NonPublic;
                    NodeEx dev = null;
                    Assert.True(PumpUntil(() => (dev = (NodeEx)typeof(MainFrame).GetMethod("LookForDev", inst).Invoke(frame,
                        new object[] { "127.0.0.1", (DevType.type)s.Options.DevType, s.Options.DevID })) != null && dev.IsOnline && dev.ListChl.Count == 8));
                    // The user selects the device: the list view shows a row a channel.
                    ((DevComponents.AdvTree.AdvTree)typeof(MainFrame).GetField("advTree1", inst).GetValue(frame)).SelectedNode = dev;
                    DataGridView grid = null;
                    Assert.True(PumpUntil(() =>
                    {
                        ViewList list = (ViewList)typeof(MainFrame).GetField("_listViewWnd", inst).GetValue(frame);
                        grid = list == null ? null : (DataGridView)typeof(ViewList).GetField("dataGridView", inst).GetValue(list);
                        return grid != null && grid.Rows.Count == 8;
                    }));
                }
                finally
                {
                    Close(frame);
                }
            }
        }

        [Fact]
        public void ASecondStartHandsOverToTheFirst()
        {
            MainFrame frame = new MainFrame(false, false);
            try
            {
                // The first client runs, its window put away (to the tray).
                frame.Show();
                frame.Hide();
                // A second start finds it through Program's named pipe and asks it to show itself.
                MethodInfo runPipe = typeof(MainFrame).Assembly.GetType("BTS.Program").GetMethod("RunPipe", BindingFlags.Static | BindingFlags.NonPublic);
                // A listener of an earlier test's closed frame may take the first connection (its
                // thread ends with it): a later start tries again, as a user would.
                bool shown = false;
                for (int i = 0; i < 3 && !shown; i++)
                {
                    Assert.True((bool)runPipe.Invoke(null, null));
                    shown = PumpUntil(() => frame.Visible && frame.WindowState == FormWindowState.Normal, 10000);
                }
                Assert.True(shown);
            }
            finally
            {
                Close(frame);
            }
        }

        /// <summary>
        /// With no registration, a line's start mode written into the settings file is not used: the
        /// normal main window opens, connected to the file's server list, with no line window.
        /// </summary>
        [Fact]
        public void AStartModeTheRegistrationDoesNotListIsNotUsed()
        {
            string settings = System.IO.Path.Combine(global::Common.BTS.ConfigDir(), "SysConfigParam.iconf");
            byte[] shipped = System.IO.File.ReadAllBytes(settings);
            System.IO.File.WriteAllText(settings, "[SysConfigParam]\r\nSvrList=[\"127.0.0.2\"]\r\n[sysSet]\r\nStartModee=MM352_L52_Form\r\n");
            MainFrame frame = null;
            try
            {
                frame = new MainFrame(false, false);
                frame.Show();
                Assert.Equal(SystemSet.StartMode.Normal, frame.SysConfig.sysSet.StartModee);
                Assert.Null(typeof(MainFrame).GetField("_miniCellWnd", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frame));
                Assert.True(frame.DicClient.ContainsKey("127.0.0.2"));
            }
            finally
            {
                System.IO.File.WriteAllBytes(settings, shipped);
                if (frame != null)
                {
                    Close(frame);
                }
            }
        }

        /// <summary>
        /// The user closes the window and says yes to the exit question: the program's own close
        /// path (clients, pipe listener and refresh thread stopped). The settings it saves on the
        /// way out are put back as shipped, so later tests read what a first start reads.
        /// </summary>
        internal static void Close(MainFrame frame)
        {
            string settings = System.IO.Path.Combine(global::Common.BTS.ConfigDir(), "SysConfigParam.iconf");
            byte[] shipped = System.IO.File.ReadAllBytes(settings);
            try
            {
                Modal.Answer(() => frame.Close(), f => Modal.Reply(f, DialogResult.Yes));
            }
            finally
            {
                System.IO.File.WriteAllBytes(settings, shipped);
                frame.Dispose();
            }
        }
    }
}
