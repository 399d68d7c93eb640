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
    public class UpgradeLeftTests
    {
        /// <summary>The firewall's rule for this program (the firewall stand-in's current profile).</summary>
        private static INetFwAuthorizedApplication ProgramRule()
        {
            return new HNetCfg.FwMgr().LocalPolicy.CurrentProfile.AuthorizedApplications.Cast<INetFwAuthorizedApplication>()
                .SingleOrDefault(a => a.ProcessImageFileName == Process.GetCurrentProcess().MainModule.FileName);
        }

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
                    // The rule the program had (an earlier window's), replaced by the one this window adds.
                    INetFwAuthorizedApplication earlier = ProgramRule();
                    bool pressed = false;
                    string newVer = null, tipText = null;
                    Upgrade.UpdateZwjStatus.type status = Upgrade.UpdateZwjStatus.type.Undefine;
                    // A window not finished in time is closed (without its question) so the test fails.
                    DateTime end = DateTime.Now.AddSeconds(25);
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
                        if (status != Upgrade.UpdateZwjStatus.type.Finish && status != Upgrade.UpdateZwjStatus.type.Failed && DateTime.Now < end)
                        {
                            return false;
                        }
                        Form tip = Application.OpenForms.OfType<Upgrade.Tip>().FirstOrDefault();
                        tipText = tip == null ? null : DevTreeFrame.Field<Label>(tip, "lblMsg").Text;
                        tip?.Close();
                        DevTreeFrame.Field<Thread>(wnd, "_threadTimer").Abort();
                        wnd.NoMessageBox = true;
                        wnd.DialogResult = DialogResult.Cancel;
                        return true;
                    });

                    INetFwAuthorizedApplication rule = ProgramRule();
                    Assert.NotNull(rule);
                    Assert.NotSame(earlier, rule);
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
