using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Common;
using NetFwTypeLib;
using Xunit;

namespace BTS.Tests
{
    [Collection("MainFrame")]
    public class UpgradeLeftTests
    {
        /// <summary>
        /// Update ZWJ (Ex) from the device tree: the window lets the program through the firewall
        /// (its TFTP server), asks the update server for the newest program of the middle machine's
        /// type, and, upgraded directly, downloads it and sends it to the middle machine; the middle
        /// machine restarts as the type the image's version word names and the upgrade is shown finished.
        /// </summary>
        [Fact]
        public void UpdateZwjExDownloadsTheNewestProgramAndUpgradesTheMiddleMachine()
        {
            string dir = Path.Combine(Path.GetTempPath(), "update-server" + Guid.NewGuid().ToString("N"));
            string file = "zwj-ex-" + Guid.NewGuid().ToString("N") + ".bin";
            string downloaded = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DevVersion", file);
            Directory.CreateDirectory(dir);
            SysSet.UpdateConfig config = SysSet.UpdateConfig.Instance;
            string ip = config.ServerIp;
            int port = config.Port;
            try
            {
                // A plain program image (every fourth byte of its head 0xEA), its version word at
                // 512 read in the machine's order by this window: 4, a BTYB2000_4C middle machine.
                byte[] image = Enumerable.Range(0, 2600).Select(i => (byte)(i * 5)).ToArray();
                for (int i = 3; i < 28; i += 4)
                {
                    image[i] = 0xEA;
                }
                Array.Copy(new byte[] { 4, 0, 0, 0 }, 0, image, 512, 4);
                File.WriteAllBytes(Path.Combine(dir, file), image);
                // The update server's newest version for the type the middle machine's version begins with.
                File.WriteAllText(Path.Combine(dir, UpdateServer.UpdateServer.Catalog),
                    "[{\"Type\":\"BtsS\",\"Version\":\"BtsServer stand-in 2\",\"FileName\":\"" + file + "\"}]");
                int httpPort = DevTreeFrame.FreePort(IPAddress.Loopback);
                using (UpdateServer.UpdateServer http = new UpdateServer.UpdateServer("127.0.0.1", httpPort, dir))
                using (DevTreeFrame r = new DevTreeFrame(true))
                {
                    http.Start();
                    // The update server's setting (read by the main window at its start) pointed at it.
                    config.ServerIp = "127.0.0.1";
                    config.Port = httpPort;
                    r.Options.UpgradedDevType = (byte)DevType.type.BTYB2000_4C;
                    bool pressed = false;
                    string newVer = null, tipText = null;
                    Upgrade.UpdateZwjStatus.type status = Upgrade.UpdateZwjStatus.type.Undefine;
                    Modal.Answer(() => r.Click("StripMenuItemUpdateZwjEx_Click"), f =>
                    {
                        if (DevTreeFrame.LogIn(f))
                        {
                            return true;
                        }
                        Upgrade.ZwjUpdateAllEx wnd = f as Upgrade.ZwjUpdateAllEx;
                        if (wnd == null)
                        {
                            return false;
                        }
                        DataGridViewRow row = DevTreeFrame.Field<DataGridView>(wnd, "dataGridViewProgress").Rows[0];
                        if (!pressed)
                        {
                            // Upgraded directly (the user's choice of style), then the upgrade button.
                            pressed = true;
                            newVer = (string)row.Cells["colNewVer"].Value;
                            DevTreeFrame.Field<ComboBox>(wnd, "comboBoxUpgradeStyle").SelectedIndex = 0;
                            DevTreeFrame.Press(wnd, "BtnUpdate_Click");
                            return false;
                        }
                        status = ((Upgrade.UpdateZwjStatus)row.Cells["colStatus"].Value).Value;
                        if (status != Upgrade.UpdateZwjStatus.type.Finish && status != Upgrade.UpdateZwjStatus.type.Failed)
                        {
                            return false;
                        }
                        Form tip = Application.OpenForms.OfType<Upgrade.Tip>().FirstOrDefault();
                        tipText = tip == null ? null : DevTreeFrame.Field<Label>(tip, "lblMsg").Text;
                        tip?.Close();
                        DevTreeFrame.Field<Thread>(wnd, "_threadTimer").Abort();
                        wnd.DialogResult = DialogResult.Cancel;
                        return true;
                    });

                    INetFwAuthorizedApplication rule = new HNetCfg.FwMgr().LocalPolicy.CurrentProfile.AuthorizedApplications
                        .Cast<INetFwAuthorizedApplication>().Single(a => a.ProcessImageFileName == Process.GetCurrentProcess().MainModule.FileName);
                    Assert.True(rule.Enabled);
                    Assert.Equal(NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY, rule.IpVersion);
                    Assert.Equal("BtsServer stand-in 2", newVer);
                    Assert.Equal(Upgrade.UpdateZwjStatus.type.Finish, status);
                    Assert.Equal(Common.Resource.Resource.upgradeFinish, tipText);
                    lock (r.Server.Device)
                    {
                        Assert.Equal(image, r.Server.Device.ZwjUpgrade.Image);
                    }
                }
            }
            finally
            {
                config.ServerIp = ip;
                config.Port = port;
                File.Delete(downloaded);
                Directory.Delete(dir, true);
            }
        }
    }
}
