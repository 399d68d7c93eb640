/*
 * Drives the XwjUpdateAll window against an in-process BtsServer with one unit. A Client connects
 * and waits for the device list, the window is built with the server's device, and the test ticks
 * that device's row. The first test checks StartUpgrade's file checks. The other two run a whole
 * upgrade, StartUpgrade then NextZwj, and wait for OnUpgradeResult: one with the default device
 * type and one with FORMAT_4BASE, which uses the older packets. Results are checked on both ends,
 * in the window's IsFailed flag and progress and in the state the server's Device holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common;
using Common.Resource;
using Network;
using Upgrade;
using Xunit;

namespace Upgrade.Tests
{
    public class XwjUpgradeTests
    {
        /// <summary>
        /// Binds port 0 to get a free port from the operating system, then releases it so BtsServer
        /// can listen there.
        /// </summary>
        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void AMissingOrEmptyUpgradeFileIsRefusedAndAGoodOneStartsTheSelectedDevice()
        {
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = FreePort();
            // One unit gives one device, so the grid below has exactly one row.
            options.Units = 1;
            string dir = Path.Combine(Path.GetTempPath(), "xwjup" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                ManualResetEvent devList = new ManualResetEvent(false);
                // updateChlMap marks the device list's arrival; the window is built only after it.
                client.OnLineMsg += e =>
                {
                    if (e.MsgType == NetEvent.type.updateChlMap)
                    {
                        devList.Set();
                    }
                };
                try
                {
                    client.Start();
                    // The 20 second bound turns a connection that never completes into a failed
                    // assert instead of a hang.
                    Assert.True(devList.WaitOne(20000));
                    // The type comes from the server's options, so the window and the simulated
                    // device agree.
                    DevType.type devType = (DevType.type)options.DevType;

                    using (XwjUpdateAll wnd = new XwjUpdateAll(client, devType, new List<ushort> { (ushort)options.DevID }))
                    {
                        // The user ticks the device listed for the upgrade.
                        DataGridView grid = wnd.Controls.OfType<DataGridView>().Single();
                        Assert.Equal(1, grid.Rows.Count);
                        // Ticking the check cell directly is enough for SelectedDevIDs to list
                        // that device.
                        grid.Rows[0].Cells["colCheck"].Value = true;
                        Assert.Equal(new List<ushort> { (ushort)options.DevID }, wnd.SelectedDevIDs);

                        wnd.UpgradeFilePath = Path.Combine(dir, "missing.bin");
                        // Assert.Throws<Exception> needs exactly Exception, not a subclass; the
                        // message is the resource string for a missing file.
                        Exception missing = Assert.Throws<Exception>(() => wnd.StartUpgrade());
                        Assert.Equal(Resource.upgradeFileNotExist, missing.Message);

                        wnd.UpgradeFilePath = Path.Combine(dir, "empty.bin");
                        // A zero-length file exists but is refused with its own message, so
                        // emptiness is checked apart from existence.
                        File.WriteAllBytes(wnd.UpgradeFilePath, new byte[0]);
                        Exception empty = Assert.Throws<Exception>(() => wnd.StartUpgrade());
                        Assert.Equal(Resource.upgradeFileEmpty, empty.Message);

                        wnd.UpgradeFilePath = Path.Combine(dir, "XWJ_V2.bin");
                        File.WriteAllBytes(wnd.UpgradeFilePath, new byte[] { 1, 2, 3, 4 });
                        // Four bytes are enough to pass. The selected type matches the file name
                        // without its extension: XWJ_V2.bin gives "XWJ_V2".
                        wnd.StartUpgrade();
                        Assert.Equal("XWJ_V2", wnd.SelectedXwjType);
                        Assert.False(wnd.IsFailed);
                    }
                }
                finally
                {
                    // The client is disposed and the folder deleted before the using block
                    // disposes the server, even when an assert fails.
                    client.Dispose();
                    Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void AnUpgradeFileGoesInBlocksToTheLowerMachinesWhoseProgressEndsTheRun()
        {
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = FreePort();
            options.Units = 1;
            string dir = Path.Combine(Path.GetTempPath(), "xwjup" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                ManualResetEvent devList = new ManualResetEvent(false);
                client.OnLineMsg += e =>
                {
                    if (e.MsgType == NetEvent.type.updateChlMap)
                    {
                        devList.Set();
                    }
                };
                try
                {
                    client.Start();
                    Assert.True(devList.WaitOne(20000));
                    DevType.type devType = (DevType.type)options.DevType;

                    using (XwjUpdateAll wnd = new XwjUpdateAll(client, devType, new List<ushort> { (ushort)options.DevID }))
                    {
                        DataGridView grid = wnd.Controls.OfType<DataGridView>().Single();
                        grid.Rows[0].Cells["colCheck"].Value = true;
                        EventUpgradeResult result = null;
                        ManualResetEvent finished = new ManualResetEvent(false);
                        // The result is stored before the event is set, so reading result after
                        // WaitOne sees the value the handler got.
                        wnd.OnUpgradeResult += (sender, e) =>
                        {
                            result = e;
                            finished.Set();
                        };

                        // An image larger than one block, so it goes in several.
                        byte[] image = Enumerable.Range(0, 8000).Select(i => (byte)(i * 7)).ToArray();
                        wnd.UpgradeFilePath = Path.Combine(dir, "XWJ_V3.bin");
                        File.WriteAllBytes(wnd.UpgradeFilePath, image);
                        // What the Update button does: take the file, then send it.
                        wnd.StartUpgrade();
                        wnd.NextZwj();

                        Assert.True(finished.WaitOne(20000));
                        Assert.True(result.Success);
                        Assert.False(wnd.IsFailed);
                        // The lock on server.Device guards against the server's threads writing it
                        // while the asserts read the received image and the lower machines'
                        // upgrade record.
                        lock (server.Device)
                        {
                            Assert.Equal(image, server.Device.XwjUpgrade.Image);
                            Assert.NotEmpty(server.Device.XwjUpgrade.Upgraded);
                        }
                    }
                }
                finally
                {
                    client.Dispose();
                    Directory.Delete(dir, true);
                }
            }
        }
    
        /// <summary>
        /// A device below the Plus types (FORMAT_4BASE) takes the image in the old packets (ask,
        /// blocks, end), and its lower machines' progress ends the run at 100 %.
        /// </summary>
        [Fact]
        public void AnOlderDeviceTakesTheImageInTheOldPacketsAndItsProgressEndsTheRun()
        {
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = FreePort();
            options.Units = 1;
            // Setting FORMAT_4BASE on the server makes the simulated device that type; the window
            // is given the same type below.
            options.DevType = (byte)DevType.type.FORMAT_4BASE;
            string dir = Path.Combine(Path.GetTempPath(), "xwjup" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                ManualResetEvent devList = new ManualResetEvent(false);
                client.OnLineMsg += e =>
                {
                    if (e.MsgType == NetEvent.type.updateChlMap)
                    {
                        devList.Set();
                    }
                };
                try
                {
                    client.Start();
                    Assert.True(devList.WaitOne(20000));
                    using (XwjUpdateAll wnd = new XwjUpdateAll(client, DevType.type.FORMAT_4BASE, new List<ushort> { (ushort)options.DevID }))
                    {
                        DataGridView grid = wnd.Controls.OfType<DataGridView>().Single();
                        grid.Rows[0].Cells["colCheck"].Value = true;
                        EventUpgradeResult result = null;
                        ManualResetEvent finished = new ManualResetEvent(false);
                        wnd.OnUpgradeResult += (sender, e) =>
                        {
                            result = e;
                            finished.Set();
                        };
                        wnd.UpgradeFilePath = Path.Combine(dir, "XWJ_V3.bin");
                        // 2500 bytes, with each value i wrapped to a byte.
                        File.WriteAllBytes(wnd.UpgradeFilePath, Enumerable.Range(0, 2500).Select(i => (byte)i).ToArray());
                        wnd.StartUpgrade();
                        wnd.NextZwj();

                        Assert.True(finished.WaitOne(20000));
                        Assert.True(result.Success);
                        // Assert.Equal compares the cell value as an object here, so the cell must
                        // hold a boxed int 100, not a string or another numeric type.
                        Assert.Equal(100, grid.Rows[0].Cells["colProgress"].Value);
                    }
                }
                finally
                {
                    client.Dispose();
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
