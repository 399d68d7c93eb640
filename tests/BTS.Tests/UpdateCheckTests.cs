/*
 * Drives Help -> check version end to end. An UpdateServer serves a catalog from a temp directory
 * on a free loopback port, and UpdateConfig is pointed at it. MainFrame's private
 * btnCheckVersion_ClickAsync is then invoked inside Modal.Answer. Once an UpdateInfoForm's client
 * message shows an arrow, the answer callback reads that message and whether btnUpdate is enabled,
 * then cancels the window. UpdateConfig is a shared instance, so its address and port are saved
 * first and restored in finally.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Common;
using UpdateForm;
using Xunit;

namespace BTS.Tests
{
    public class UpdateCheckTests
    {
        /// <summary>
        /// Public as well as non-public, so the same flags find private controls and the private
        /// click handler.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Help -> check version: the update server lists a client newer than this one, which the
        /// update window offers (its Update button on).
        /// </summary>
        [Fact]
        public void CheckVersionOffersTheNewerClientTheUpdateServerLists()
        {
            string dir = Path.Combine(Path.GetTempPath(), "update-server" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The catalog names the client by process bitness: 32 when pointers are four bytes, 64
            // otherwise. This way the entries match the running test.
            string client = "BTSClient-" + (IntPtr.Size == 4 ? "32" : "64");
            // The updater entry has the lowest version. The two client entries give the older and
            // newer versions that the message compares.
            File.WriteAllText(Path.Combine(dir, UpdateServer.UpdateServer.Catalog),
                "[{\"Type\":\"BTSUpdater\",\"Version\":\"0.0.0.0\",\"FileName\":\"BTSUpdater.zip\"},"
                + "{\"Type\":\"" + client + "\",\"Version\":\"8.0.0.0\",\"VersionDate\":\"2021.07.02\",\"FileName\":\"a.zip\"},"
                + "{\"Type\":\"" + client + "\",\"Version\":\"8.0.0.1\",\"VersionDate\":\"2021.08.01\",\"FileName\":\"b.zip\"}]");
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            SysSet.UpdateConfig config = SysSet.UpdateConfig.Instance;
            string ip = config.ServerIp;
            int oldPort = config.Port;
            try
            {
                using (UpdateServer.UpdateServer http = new UpdateServer.UpdateServer("127.0.0.1", port, dir))
                {
                    http.Start();
                    MainFrame frame = new MainFrame(false, false);
                    try
                    {
                        frame.Show();
                        // The update server's setting (read by the main window at its start) pointed at it.
                        config.ServerIp = "127.0.0.1";
                        config.Port = port;
                        string clientMsg = null;
                        bool canUpdate = false;
                        Modal.Answer(() =>
                        {
                            // Invoke returns before the async handler has finished. The loop then
                            // pumps messages for up to 20 seconds until the callback has captured
                            // the message.
                            typeof(MainFrame).GetMethod("btnCheckVersion_ClickAsync", Flags).Invoke(frame, new object[] { null, EventArgs.Empty });
                            DateTime end = DateTime.Now.AddSeconds(20);
                            while (clientMsg == null && DateTime.Now < end)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(50);
                            }
                        }, f =>
                        {
                            UpdateInfoForm wnd = f as UpdateInfoForm;
                            // Other forms, and an update window whose message has no arrow yet,
                            // are passed over.
                            if (wnd == null) return false;
                            string msg = ((Label)typeof(UpdateInfoForm).GetField("lblClientMsg", Flags).GetValue(wnd)).Text;
                            if (!msg.Contains("->")) return false;
                            clientMsg = msg;
                            canUpdate = ((Button)typeof(UpdateInfoForm).GetField("btnUpdate", Flags).GetValue(wnd)).Enabled;
                            wnd.DialogResult = DialogResult.Cancel;
                            return true;
                        });
                        // Each side of the message is BTSClient, the version cut to three parts,
                        // an underscore and the date's digits: the older entry first, the newer
                        // after the arrow.
                        Assert.Equal("BTSClient8.0.0_20210702 -> BTSClient8.0.0_20210801", clientMsg);
                        Assert.True(canUpdate);
                    }
                    finally
                    {
                        MainFrameTests.Close(frame);
                    }
                }
            }
            finally
            {
                config.ServerIp = ip;
                config.Port = oldPort;
                Directory.Delete(dir, true);
            }
        }
    }
}
