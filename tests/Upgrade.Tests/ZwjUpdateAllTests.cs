using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Network;
using Upgrade;
using Xunit;

namespace Upgrade.Tests
{
    public class ZwjUpdateAllTests
    {
        private static DataGridView FindGrid(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                DataGridView grid = c as DataGridView ?? FindGrid(c);
                if (grid != null)
                {
                    return grid;
                }
            }
            return null;
        }

        [Fact]
        public void TheDirectUpgradeSendsTheChosenImageToTheMiddleMachineShowingItsProgress()
        {
            // The window's upgrade connection goes to the service port (8001) of the server it is
            // given, so the stand-in listens there on a loopback address of its own.
            Random rnd = new Random();
            string ip = string.Format("127.{0}.{1}.{2}", rnd.Next(1, 250), rnd.Next(1, 250), rnd.Next(2, 250));
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.IP = ip;
            options.Port = 8001;
            options.Units = 1;
            options.DevType = (byte)DevType.type.FORMAT_4BASE;
            string dir = Path.Combine(Path.GetTempPath(), "zwjup" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                Client client = new Client(ip, null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                ManualResetEvent devList = new ManualResetEvent(false);
                client.OnLineMsg += e =>
                {
                    if (e.MsgType == NetEvent.type.updateChlMap)
                    {
                        devList.Set();
                    }
                };
                ZwjUpdateAll wnd = null;
                Thread ui = null;
                try
                {
                    client.Start();
                    Assert.True(devList.WaitOne(20000));

                    // A plain (4S_1) image: its head is a table of branches (every fourth byte 0xEA)
                    // and its version word at offset 512 (4, high byte first) names the device type it is for, the
                    // stand-in's.
                    byte[] image = Enumerable.Range(0, 2600).Select(i => (byte)(i * 5)).ToArray();
                    for (int i = 3; i < 28; i += 4)
                    {
                        image[i] = 0xEA;
                    }
                    Array.Copy(new byte[] { 0, 0, 0, 4 }, 0, image, 512, 4);
                    string file = Path.Combine(dir, "zwj_1.5.bin");
                    File.WriteAllBytes(file, image);

                    // The window works on its own (not shown) UI thread, as it does in the program.
                    ManualResetEvent ready = new ManualResetEvent(false);
                    ui = new Thread(() =>
                    {
                        wnd = new ZwjUpdateAll(client, (DevType.type)options.DevType, new List<ushort> { (ushort)options.DevID });
                        wnd.SvrIP = ip;
                        wnd.NoMessageBox = true;
                        IntPtr handle = wnd.Handle;
                        ready.Set();
                        Application.Run();
                    });
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.IsBackground = true;
                    ui.Start();
                    Assert.True(ready.WaitOne(20000));

                    // What the Update button does for a direct upgrade.
                    wnd.Invoke(new Action(() =>
                    {
                        Assert.Equal(ZwjUpdateAll.Type.UpgradeDirect, wnd.Typee);
                        wnd.UpgradeFilePath = file;
                        wnd.StartUpgrade();
                    }));

                    UpdateZwjStatus.type status = UpdateZwjStatus.type.Undefine;
                    object progress = null;
                    for (int i = 0; i < 200 && status != UpdateZwjStatus.type.WaitRestart && status != UpdateZwjStatus.type.Failed; i++)
                    {
                        Thread.Sleep(100);
                        wnd.Invoke(new Action(() =>
                        {
                            DataGridViewRow row = FindGrid(wnd).Rows[0];
                            status = ((UpdateZwjStatus)row.Cells["colStatus"].Value).Value;
                            progress = row.Cells["colProrress"].Value;
                        }));
                    }

                    // The whole image went in blocks; the row waits for the middle machine to
                    // restart with the sending shown complete.
                    Assert.Equal(UpdateZwjStatus.type.WaitRestart, status);
                    Assert.Equal(100, progress);
                    lock (server.Device)
                    {
                        Assert.Equal(image, server.Device.ZwjUpgrade.Image);
                    }
                }
                finally
                {
                    if (wnd != null)
                    {
                        wnd.Invoke(new Action(() =>
                        {
                            wnd.Dispose();
                            Application.ExitThread();
                        }));
                    }
                    client.Dispose();
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
