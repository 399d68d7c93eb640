using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BTS.DevTree;
using BTS.MenuBarView;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The client's main window with the BtsServer stand-in's device selected in the device tree
    /// (MainFrameTests' start). The upgrade client always goes to the service port (8001) of the
    /// device's server, so an upgrade test puts the stand-in on a loopback address of its own and
    /// adds it as a server, as the user's Add Server does. The settings file is put back at the end.
    /// </summary>
    internal sealed class DevTreeFrame : IDisposable
    {
        public const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        public readonly BtsServer.ServerOptions Options = new BtsServer.ServerOptions();
        public readonly BtsServer.BtsServer Server;
        public readonly MainFrame Frame;
        public readonly Client Client;
        private readonly string _config = Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf");
        private readonly byte[] _saved;

        public DevTreeFrame(bool ownAddress = false)
        {
            _saved = File.Exists(_config) ? File.ReadAllBytes(_config) : null;
            Options.IP = ownAddress ? OwnAddress() : "127.0.0.1";
            Options.Port = ownAddress ? 8001 : FreePort(IPAddress.Loopback);
            Options.Units = 1;
            Options.RtPeriodMs = 200;
            Server = new BtsServer.BtsServer(Options);
            Server.Start();
            Frame = new MainFrame(false, false);
            Frame.Show();
            Frame.DicClient["127.0.0.1"].Port = ownAddress ? FreePort(IPAddress.Loopback).ToString() : Options.Port.ToString();
            if (ownAddress)
            {
                typeof(MainFrame).GetMethod("AddSvr", Flags, null, new[] { typeof(string) }, null).Invoke(Frame, new object[] { Options.IP });
            }
            Client = Frame.DicClient[Options.IP];
            // Rights checked by the server (the log-in setting); the TFTP server the upgrade window
            // starts listens on a free port.
            Config.Authority = SysConfigParam.AuthorityType.BTSServer;
            Config.sysSet.TftpPort = (uint)FreeUdpPort();
            DevType.type devType = (DevType.type)Options.DevType;
            MethodInfo lookForDev = typeof(MainFrame).GetMethod("LookForDev", Flags);
            NodeEx dev = null;
            Assert.True(Pump(() => (dev = (NodeEx)lookForDev.Invoke(Frame, new object[] { Options.IP, devType, Options.DevID })) != null && dev.IsOnline
                && Client.LookForChls(devType, Options.DevID).Count == 8), "the device");
            // The user selects the device in the tree.
            ((DevComponents.AdvTree.AdvTree)Get("advTree1")).SelectedNode = dev;
            Assert.True(Pump(() => Get("_currNode") == dev && Get("_currentClient") == Client));
        }

        public SysConfigParam Config
        {
            get { return (SysConfigParam)Get("_sysConfig"); }
        }

        public object Get(string field)
        {
            return typeof(MainFrame).GetField(field, Flags).GetValue(Frame);
        }

        public void Click(string handler)
        {
            typeof(MainFrame).GetMethod(handler, Flags).Invoke(Frame, new object[] { null, EventArgs.Empty });
        }

        public static int FreePort(IPAddress ip)
        {
            TcpListener l = new TcpListener(ip, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static int FreeUdpPort()
        {
            using (UdpClient u = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
            {
                return ((IPEndPoint)u.Client.LocalEndPoint).Port;
            }
        }

        /// <summary>A loopback address whose service port nothing holds.</summary>
        private static string OwnAddress()
        {
            Random rnd = new Random();
            while (true)
            {
                IPAddress ip = IPAddress.Parse(string.Format("127.{0}.{1}.{2}", rnd.Next(1, 250), rnd.Next(1, 250), rnd.Next(2, 250)));
                try
                {
                    TcpListener l = new TcpListener(ip, 8001);
                    l.Start();
                    l.Stop();
                    return ip.ToString();
                }
                catch (SocketException)
                {
                }
            }
        }

        public static bool Pump(Func<bool> done, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (done())
                {
                    return true;
                }
                Thread.Sleep(50);
            }
            return false;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Flags).GetValue(owner);
        }

        /// <summary>The password check a device-tree job asks, answered with the stand-in's administrator.</summary>
        public static bool LogIn(Form f)
        {
            UserLogin login = f as UserLogin;
            if (login == null)
            {
                return false;
            }
            Field<Control>(login, "txtUseName").Text = "admin";
            Field<Control>(login, "txtPwd").Text = "admin";
            login.BeginInvoke(new Action(() => typeof(UserLogin).GetMethod("OnOK", Flags).Invoke(login, null)));
            return true;
        }

        public static string BoxText(Form f)
        {
            return f.GetType().Name == "MessageBoxForm" ? (string)f.GetType().GetField("msgbox_text", Flags).GetValue(f) : null;
        }

        /// <summary>A button of a window clicked from its own message loop.</summary>
        public static void Press(Form f, string handler)
        {
            f.BeginInvoke(new Action(() => f.GetType().GetMethod(handler, Flags).Invoke(f, new object[] { null, EventArgs.Empty })));
        }

        public void Dispose()
        {
            Tftp.Net.TftpServer tftp = (Tftp.Net.TftpServer)Get("_TftpServer");
            if (tftp != null)
            {
                tftp.Dispose();
            }
            foreach (Client c in Frame.DicClient.Values)
            {
                c.Dispose();
            }
            // The program's own close (the exit question answered Yes): the single-instance pipe stopped.
            Modal.Answer(() => Frame.Close(), f => Modal.Reply(f, DialogResult.Yes));
            Frame.Dispose();
            Server.Dispose();
            if (_saved != null)
            {
                File.WriteAllBytes(_config, _saved);
            }
            else
            {
                File.Delete(_config);
            }
        }
    }

    public class DevTreeUpgradeTests
    {
        private static DataGridView Grid(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                DataGridView grid = c as DataGridView ?? Grid(c);
                if (grid != null)
                {
                    return grid;
                }
            }
            return null;
        }

        /// <summary>
        /// Update ZWJ from the device tree: the password asked, the window opened for the selected
        /// device; a missing file, a file that is no program image and an image whose version word
        /// names no device type are refused; a plain image goes to the middle machine through the upgrade client, the row showing
        /// its progress to 100; the middle machine restarts as the type the image names, and the upgrade is shown finished.
        /// </summary>
        [Fact]
        public void UpdateZwjSendsTheImageToTheMiddleMachineAndRefusesWrongFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), "devtree-zwj" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (DevTreeFrame r = new DevTreeFrame(true))
                {
                    // A plain (4S_1) image: its head a table of branches (every fourth byte 0xEA),
                    // its version word at offset 512 naming the device type it makes of the middle
                    // machine (4: FORMAT_4BASE). Refused: a file without the table, and an image
                    // whose version word names no device type.
                    byte[] image = Enumerable.Range(0, 2600).Select(i => (byte)(i * 5)).ToArray();
                    File.WriteAllBytes(Path.Combine(dir, "zwj_notimage.bin"), image);
                    for (int i = 3; i < 28; i += 4)
                    {
                        image[i] = 0xEA;
                    }
                    Array.Clear(image, 512, 4);
                    File.WriteAllBytes(Path.Combine(dir, "zwj_nover.bin"), image);
                    Array.Copy(new byte[] { 0, 0, 0, 4 }, 0, image, 512, 4);
                    File.WriteAllBytes(Path.Combine(dir, "zwj_1.5.bin"), image);
                    string[] files = { "missing.bin", "zwj_notimage.bin", "zwj_nover.bin", "zwj_1.5.bin" };

                    List<string> boxes = new List<string>();
                    int step = 0;
                    Upgrade.UpdateZwjStatus.type status = Upgrade.UpdateZwjStatus.type.Undefine;
                    object progress = null;
                    string tipText = null;
                    // The middle machine restarts on the image as the type its version word names.
                    r.Options.UpgradedDevType = (byte)DevType.type.FORMAT_4BASE;
                    // A window not finished in time is closed (without its question) so the test fails.
                    DateTime end = DateTime.Now.AddSeconds(25);
                    Modal.Answer(() => r.Click("StripMenuItemUpdateZwjAll_Click"), f =>
                    {
                        if (DevTreeFrame.LogIn(f))
                        {
                            return true;
                        }
                        if (DevTreeFrame.BoxText(f) != null)
                        {
                            boxes.Add(DevTreeFrame.BoxText(f));
                            return Modal.Reply(f, DialogResult.OK);
                        }
                        Upgrade.ZwjUpdateAll wnd = f as Upgrade.ZwjUpdateAll;
                        if (wnd == null || (step < files.Length && step > boxes.Count))
                        {
                            return false;
                        }
                        if (step < files.Length)
                        {
                            // Each file once the answer to the one before has been shown.
                            wnd.UpgradeFilePath = Path.Combine(dir, files[step++]);
                            DevTreeFrame.Press(wnd, "btnUpdate_Click");
                            return false;
                        }
                        DataGridViewRow row = Grid(wnd).Rows[0];
                        status = ((Upgrade.UpdateZwjStatus)row.Cells["colStatus"].Value).Value;
                        progress = row.Cells["colProrress"].Value;
                        if (status != Upgrade.UpdateZwjStatus.type.Finish && status != Upgrade.UpdateZwjStatus.type.Failed && DateTime.Now < end)
                        {
                            return false;
                        }
                        Form tip = Application.OpenForms.OfType<Upgrade.Tip>().FirstOrDefault();
                        tipText = tip == null ? null : DevTreeFrame.Field<Label>(tip, "lblMsg").Text;
                        tip?.Close();
                        // The window's polling thread runs for the life of the process: ended here.
                        DevTreeFrame.Field<Thread>(wnd, "_threadTimer").Abort();
                        wnd.NoMessageBox = true;
                        wnd.DialogResult = DialogResult.Cancel;
                        return true;
                    });

                    Assert.Equal(new[] { Common.Resource.Resource.upgradeFileNotExist, Common.Resource.Resource.upgradeFileInvalid,
                        Common.Resource.Resource.invalidFileVersion + ":0" }, boxes);
                    Assert.Equal(Upgrade.UpdateZwjStatus.type.Finish, status);
                    Assert.Equal(Common.Resource.Resource.upgradeFinish, tipText);
                    Assert.Equal(100, progress);
                    lock (r.Server.Device)
                    {
                        Assert.Equal(image, r.Server.Device.ZwjUpgrade.Image);
                    }
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Update XWJ from the device tree: a missing file refused, then the file goes in blocks
        /// to the lower machines of the selected device, whose row ends finished at 100.
        /// </summary>
        [Fact]
        public void UpdateXwjSendsTheFileToTheLowerMachinesAndRefusesAMissingOne()
        {
            string dir = Path.Combine(Path.GetTempPath(), "devtree-xwj" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (DevTreeFrame r = new DevTreeFrame())
                {
                    byte[] image = Enumerable.Range(0, 8000).Select(i => (byte)(i * 7)).ToArray();
                    File.WriteAllBytes(Path.Combine(dir, "XWJ_V3.bin"), image);
                    string[] files = { "missing.bin", "XWJ_V3.bin" };
                    List<string> boxes = new List<string>();
                    int step = 0;
                    DataGridViewRow row = null;
                    Modal.Answer(() => r.Click("StripMenuItemUpdateXwjAll_Click"), f =>
                    {
                        if (DevTreeFrame.LogIn(f))
                        {
                            return true;
                        }
                        if (DevTreeFrame.BoxText(f) != null)
                        {
                            boxes.Add(DevTreeFrame.BoxText(f));
                            return Modal.Reply(f, DialogResult.OK);
                        }
                        Upgrade.XwjUpdateAll wnd = f as Upgrade.XwjUpdateAll;
                        if (wnd == null || (step < files.Length && step > boxes.Count))
                        {
                            return false;
                        }
                        if (step < files.Length)
                        {
                            wnd.UpgradeFilePath = Path.Combine(dir, files[step++]);
                            DevTreeFrame.Press(wnd, "btnUpdate_Click");
                            return false;
                        }
                        row = Grid(wnd).Rows[0];
                        if (((Upgrade.UpdateZwjStatus)row.Cells["colStatus"].Value).Value != Upgrade.UpdateZwjStatus.type.Finish)
                        {
                            return false;
                        }
                        wnd.DialogResult = DialogResult.Cancel;
                        return true;
                    });

                    Assert.Equal(new[] { Common.Resource.Resource.upgradeFileNotExist }, boxes);
                    Assert.Equal(100, row.Cells["colProgress"].Value);
                    lock (r.Server.Device)
                    {
                        Assert.Equal(image, r.Server.Device.XwjUpgrade.Image);
                        Assert.NotEmpty(r.Server.Device.XwjUpgrade.Upgraded);
                    }
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>Restart ZWJ from the device tree: after the password, the middle machine is restarted.</summary>
        [Fact]
        public void RestartZwjRestartsTheSelectedDevicesMiddleMachine()
        {
            using (DevTreeFrame r = new DevTreeFrame())
            {
                Modal.Answer(() => r.Click("StripMenuItemRestartZwj_Click"), DevTreeFrame.LogIn);
                Assert.True(DevTreeFrame.Pump(() => r.Server.Device.Restarts == 1, 10000));
            }
        }

        /// <summary>View ZWJ/XWJ from the device tree: the device's number and address as the server gives them.</summary>
        [Fact]
        public void ViewZwjXwjShowsTheSelectedDeviceAsTheServerGivesIt()
        {
            using (DevTreeFrame r = new DevTreeFrame())
            {
                string id = null, ip = null;
                Modal.Answer(() => r.Click("StripMenuItemViewZwjXwj_Click"), f =>
                {
                    if (DevTreeFrame.LogIn(f))
                    {
                        return true;
                    }
                    if (!(f is ViewZwjXwj) || DevTreeFrame.Field<TextBox>(f, "txtZwjIP").Text == "")
                    {
                        return false;
                    }
                    id = DevTreeFrame.Field<TextBox>(f, "txtZwjDevID").Text;
                    ip = DevTreeFrame.Field<TextBox>(f, "txtZwjIP").Text;
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                });
                Assert.Equal(r.Options.DevID.ToString(), id);
                Assert.Equal("127.0.0.1", ip);
            }
        }

        /// <summary>
        /// The ZWJ list button: the network module is found by the search broadcast (pointed at
        /// this machine), its new address typed and set, confirmed; the module takes it.
        /// </summary>
        [Fact]
        public void ZwjListFindsTheModuleAndWritesItsNewAddress()
        {
            Assert.True(IniFile.WriteLocal("ZwjList.ini", "UDP", "BroadcastIP", "127.0.0.1"));
            using (NetModule.NetModule module = new NetModule.NetModule(IPAddress.Loopback, 9999, new byte[] { 0, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F },
                IPAddress.Parse("192.0.2.20"), IPAddress.Loopback, 1))
            using (DevTreeFrame r = new DevTreeFrame())
            {
                module.Start();
                // Setting the addresses takes an administrator logged in (the log-in button).
                Modal.Answer(() => r.Click("btnLogin_Click"), DevTreeFrame.LogIn);
                Assert.True(DevTreeFrame.Pump(() => r.Client.IsUserLogin && r.Client.UserGroup.IsAdmin, 10000), "not logged in");
                List<string> boxes = new List<string>();
                bool set = false;
                Modal.Answer(() => r.Click("btnZwjList_Click"), f =>
                {
                    if (DevTreeFrame.BoxText(f) != null)
                    {
                        boxes.Add(DevTreeFrame.BoxText(f));
                        return Modal.Reply(f, boxes.Count == 1 ? DialogResult.Yes : DialogResult.OK);
                    }
                    DataGridView grid = f is ZwjListWnd ? DevTreeFrame.Field<DataGridView>(f, "dataGridViewZWJ") : null;
                    if (grid == null || grid.Rows.Count < 4)
                    {
                        return false;
                    }
                    if (!set)
                    {
                        set = true;
                        grid.Rows[1].Cells[1].Value = "192.0.2.21";
                        DevTreeFrame.Press(f, "btnSet_Click");
                        return false;
                    }
                    if (boxes.Count < 2)
                    {
                        return false;
                    }
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                });
                Assert.Equal(new[] { Common.Resource.Resource.makesureFinish, Common.Resource.Resource.ModifSentRestartZwj }, boxes);
                Assert.True(DevTreeFrame.Pump(() => new IPAddress(module.LocalIP).ToString() == "192.0.2.21", 5000));
            }
        }

        /// <summary>
        /// The TFTP server the upgrade window starts (Update ZWJ 3X here): a file of the upgrade
        /// folder read by a TFTP client in 512-byte blocks; a missing file and a name outside the
        /// folder are refused with their TFTP errors.
        /// </summary>
        [Fact]
        public void TheUpgradeWindowsTftpServerServesItsFolder()
        {
            string name = "devtree-" + Guid.NewGuid().ToString("N") + ".bin";
            string path = Path.Combine(Common.BTS.ZwjUpgradeTempDir(), name);
            byte[] content = Enumerable.Range(0, 1300).Select(i => (byte)(i * 3)).ToArray();
            File.WriteAllBytes(path, content);
            try
            {
                using (DevTreeFrame r = new DevTreeFrame())
                {
                    int port = (int)r.Config.sysSet.TftpPort;
                    byte[] read = null;
                    int missing = -1, outside = -1;
                    Modal.Answer(() => r.Click("StripMenuItemUpdateZwj3X_Click"), f =>
                    {
                        if (DevTreeFrame.LogIn(f))
                        {
                            return true;
                        }
                        if (!(f is Upgrade.ZwjUpdateAll))
                        {
                            return false;
                        }
                        read = TftpRead(port, name, out int none);
                        TftpRead(port, "devtree-none.bin", out missing);
                        TftpRead(port, "../" + name, out outside);
                        DevTreeFrame.Field<Thread>(f, "_threadTimer").Abort();
                        f.DialogResult = DialogResult.Cancel;
                        return true;
                    });
                    Assert.Equal(content, read);
                    Assert.Equal(1, missing);
                    Assert.Equal(2, outside);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>A TFTP read (RFC 1350, octet mode): the file's bytes, or null with the error code.</summary>
        private static byte[] TftpRead(int port, string file, out int error)
        {
            error = -1;
            List<byte> data = new List<byte>();
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                udp.Client.ReceiveTimeout = 5000;
                List<byte> rrq = new List<byte> { 0, 1 };
                rrq.AddRange(System.Text.Encoding.ASCII.GetBytes(file + "\0octet\0"));
                udp.Send(rrq.ToArray(), rrq.Count, new IPEndPoint(IPAddress.Loopback, port));
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] packet = udp.Receive(ref from);
                    if (packet[1] == 5)
                    {
                        error = (packet[2] << 8) | packet[3];
                        return null;
                    }
                    data.AddRange(packet.Skip(4));
                    udp.Send(new byte[] { 0, 4, packet[2], packet[3] }, 4, from);
                    if (packet.Length < 4 + 512)
                    {
                        return data.ToArray();
                    }
                }
            }
        }
    }
}
