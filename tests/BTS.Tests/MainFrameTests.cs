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

                    PanelChlView view = (PanelChlView)typeof(MainFrame).GetField("panelViewMiddle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frame);
                    // Device list -> device node (selected as the first online device) -> channel map -> live values.
                    Assert.True(PumpUntil(() => view.Cells.Count == 8 && view.Cells.TrueForAll(c => c.ChlItem.Volt > 0)));

                    MethodInfo lookForDev = typeof(MainFrame).GetMethod("LookForDev", BindingFlags.Instance | BindingFlags.NonPublic);
                    NodeEx dev = (NodeEx)lookForDev.Invoke(frame, new object[] { "127.0.0.1", (DevType.type)options.DevType, options.DevID });
                    Assert.NotNull(dev);
                    Assert.True(dev.IsOnline);
                    Assert.Equal(8, dev.ListChl.Count);
                }
                finally
                {
                    frame.Dispose();
                }
            }
        }
    }
}
