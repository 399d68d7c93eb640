using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using BTS.CurrentView;
using BTS.DevTree;
using Common;
using Microsoft.Win32;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The client's main window on the BtsServer stand-in, as MainFrameTests starts it: its settings
    /// file is kept and put back at the end, so what a test saves does not outlive it.
    /// </summary>
    internal sealed class RunningFrame : IDisposable
    {
        /// <summary>
        /// Both public and non-public instance members, so private handlers and fields of the forms
        /// are found.
        /// </summary>
        public const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Filled in by the constructor before the server is built from it.
        /// </summary>
        public readonly BtsServer.ServerOptions Options = new BtsServer.ServerOptions();
        public readonly BtsServer.BtsServer Server;
        public readonly MainFrame Frame;
        public readonly Client Client;
        /// <summary>
        /// The settings file the frame saves to. _saved holds its bytes from the start (null if it
        /// did not exist), so Dispose can restore or delete it.
        /// </summary>
        private readonly string _config = Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf");
        private readonly byte[] _saved;

        public RunningFrame(DevType.type devType = DevType.type.BTSEIS8)
        {
            _saved = File.Exists(_config) ? File.ReadAllBytes(_config) : null;
            // The channel views' hover timers wait on the window from pool threads (Control.Invoke every 500 ms): the
            // sockets and the tests' own tasks need pool threads of their own.
            System.Threading.ThreadPool.SetMinThreads(100, 100);
            // Port 0 makes the OS choose a free port, which the server then takes over.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Options.Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // One unit, with real-time data every 200 ms.
            Options.Units = 1;
            Options.RtPeriodMs = 200;
            Options.DevType = (byte)devType;
            Server = new BtsServer.BtsServer(Options);
            Server.Start();
            Frame = new MainFrame(false, false);
            if (devType == DevType.type.BTS)
            {
                // The cell views of an older device ask MySQL for each cell's barcode and test at every paint.
                Frame.SysConfig.ViewType = SysConfigParam.View_Type.List;
            }
            Frame.Show();
            Client = Frame.DicClient["127.0.0.1"];
            Client.Port = Options.Port.ToString();
            // A BTS-type device takes the 612 requests, which the stand-in serves as far as the device.
            Assert.True(Pump(() => Client.Connected && (devType == DevType.type.BTS ? Client.LookForAllDev(devType).Exists(d => d.IsOnline)
                : Client.LookForAllChls().Count(c => c.IsOnline) == 8)), "the device's channels");
        }

        public SysConfigParam Config
        {
            // Read from the frame's private field on each access, so it is always the object the
            // frame is using.
            get { return (SysConfigParam)Get("_sysConfig"); }
        }

        public object Get(string field)
        {
            // GetField returns null for an unknown name, so a wrong name surfaces as a
            // NullReferenceException.
            return typeof(MainFrame).GetField(field, Flags).GetValue(Frame);
        }

        /// <summary>A menu button's click, as the user gives it.</summary>
        public void Click(string handler)
        {
            // Called with a null sender and EventArgs.Empty on the calling thread. Callers wrap it
            // in Modal.Answer to deal with the windows it opens.
            typeof(MainFrame).GetMethod(handler, Flags).Invoke(Frame, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Keeps the UI message loop running while it waits. It calls DoEvents, checks done, then
        /// sleeps 50 ms; it returns false once the timeout passes. With a done that is always
        /// false, Pump(..., 2500) is simply a 2.5-second wait that still processes timers.
        /// </summary>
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
                System.Threading.Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// Looks the field up on the owner's runtime type, so private fields of the concrete form
        /// are reached.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Flags).GetValue(owner);
        }

        /// <summary>The name and password typed into a log-in dialog and its OK given.</summary>
        public static void LogIn(UserLogin login, string user, string pwd)
        {
            Field<Control>(login, "txtUseName").Text = user;
            Field<Control>(login, "txtPwd").Text = pwd;
            // OK is posted with BeginInvoke, so it runs from the dialog's message loop after the
            // current callback has returned.
            login.BeginInvoke(new Action(() => typeof(UserLogin).GetMethod("OnOK", Flags).Invoke(login, null)));
        }

        public static string BoxText(Form f)
        {
            // Null for any form that is not a MessageBoxForm; callers use this to tell message
            // boxes from other windows.
            return f.GetType().Name == "MessageBoxForm" ? (string)f.GetType().GetField("msgbox_text", Flags).GetValue(f) : null;
        }

        public void Dispose()
        {
            // The program's own close (the exit question answered Yes): clients and the single-instance pipe stopped.
            Modal.Answer(() => Frame.Close(), f => Modal.Reply(f, DialogResult.Yes));
            Frame.Dispose();
            Server.Dispose();
            // Restores the settings file as it was before the test, or removes it if there was
            // none.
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

    public class MenuWindowsTests
    {
        [Fact]
        public void AboutShowsTheClientsVersion()
        {
            using (RunningFrame r = new RunningFrame())
            {
                string shown = null;
                Modal.Answer(() => r.Click("btnAbout_Click"), f =>
                {
                    if (!(f is AboutWnd))
                    {
                        return false;
                    }
                    // Only the form's direct child controls are joined, with "|" between their
                    // texts.
                    shown = string.Join("|", f.Controls.Cast<Control>().Select(c => c.Text));
                    // Setting DialogResult closes the modal form.
                    f.DialogResult = DialogResult.OK;
                    return true;
                });
                Assert.Contains(typeof(MainFrame).Assembly.GetName().Version.ToString(), shown);
            }
        }

        /// <summary>
        /// OK on the system settings with the settings a first start has: no page refuses them (a
        /// custom file name, feeding/cutting times and the pop-up voltage default), the user's
        /// password is asked; no start mode is ticked (the licence lists none), so the mode stays
        /// Normal: no restart is asked, and the saved settings keep Normal.
        /// </summary>
        [Fact]
        public void SystemSettingsOkSavesTheDefaultsAndKeepsTheStartMode()
        {
            // ConfigWnd's OK is posted only once, and the log-in is answered with admin/admin. Any
            // other window is recorded and answered No, so a restart question would be declined;
            // the test expects no such window at all.
            using (RunningFrame r = new RunningFrame())
            {
                List<string> boxes = new List<string>();
                bool clicked = false;
                Modal.Answer(() => r.Click("btnSystemSetting_Click"), f =>
                {
                    if (f is ConfigWnd)
                    {
                        if (!clicked)
                        {
                            clicked = true;
                            f.BeginInvoke(new Action(() => typeof(ConfigWnd).GetMethod("btnOK_Click", RunningFrame.Flags).Invoke(f, new object[] { null, EventArgs.Empty })));
                        }
                        return false;
                    }
                    if (f is UserLogin)
                    {
                        RunningFrame.LogIn((UserLogin)f, "admin", "admin");
                        return true;
                    }
                    // Windows that are not message boxes are recorded by type name and title.
                    boxes.Add(RunningFrame.BoxText(f) ?? f.GetType().FullName + "/" + f.Text);
                    return Modal.Reply(f, DialogResult.No);
                });

                Assert.Empty(boxes);
                Assert.False(r.Frame.IsDisposed);
                SysConfigParam saved = SysConfigParam.LoadConfigByIni(null, Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf"));
                Assert.Equal(SystemSet.StartMode.Normal, saved.sysSet.StartModee);
                // BarCode must be the only custom file-name type selected.
                Assert.Equal(new[] { SystemSet.CustomFileNameType.BarCode }, saved.sysSet.SelectCustomFileNameType.ToArray());
            }
        }

        /// <summary>
        /// The server settings (BtsServer.ini in the service's install folder, from the registry):
        /// a field changed and OK, the administrator's password given, the file holds it when read
        /// again; the service's restart is declined.
        /// </summary>
        [Fact]
        public void ServerSettingsChangedAreSavedToTheServicesIni()
        {
            // The service key's ImagePath points at a temporary folder holding a BtsServer.ini
            // with TFTP_PORT=69; the settings window reads the ini next to that path.
            const string service = @"SYSTEM\CurrentControlSet\Services\BtsServer";
            string dir = Path.Combine(Path.GetTempPath(), "bts-svr-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "BtsServer.ini"), "[SERVER]\r\nTFTP_PORT=69\r\nLOAD=1\r\n");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(service))
            {
                key.SetValue("ImagePath", Path.Combine(dir, "BtsServer.exe"));
            }
            try
            {
                using (RunningFrame r = new RunningFrame())
                {
                    List<string> boxes = new List<string>();
                    bool clicked = false;
                    Modal.Answer(() => r.Click("MenuItemSvrConfig_Click"), f =>
                    {
                        if (f is SvrConfig)
                        {
                            // The field is changed only once it shows the file's 69, that is,
                            // after the window has loaded the ini; clicked keeps OK from being
                            // posted twice.
                            if (!clicked && RunningFrame.Field<Control>(f, "txtTftpPort").Text == "69")
                            {
                                clicked = true;
                                RunningFrame.Field<Control>(f, "txtTftpPort").Text = "6969";
                                f.BeginInvoke(new Action(() => typeof(SvrConfig).GetMethod("btnOK_Click", RunningFrame.Flags).Invoke(f, new object[] { null, EventArgs.Empty })));
                            }
                            return false;
                        }
                        if (f is UserLogin)
                        {
                            RunningFrame.LogIn((UserLogin)f, "admin", "admin");
                            return true;
                        }
                        boxes.Add(RunningFrame.BoxText(f) ?? f.GetType().FullName + "/" + f.Text);
                        return Modal.Reply(f, DialogResult.No);
                    });
                    // Exactly one message is expected, the restart question, and it is answered
                    // No.
                    Assert.Equal(new[] { Common.Resource.Resource.restartSvrValid }, boxes);
                }
                SvrConfigParam saved = new SvrConfigParam();
                Assert.True(saved.Load(Path.Combine(dir, "BtsServer.ini")));
                Assert.Equal(6969, saved.TftpPort);
            }
            finally
            {
                // Runs even if an assertion failed, so neither the registry key nor the folder
                // outlives the test.
                Registry.LocalMachine.DeleteSubKeyTree(service);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>The asset manager lists the server's online device with its address and type.</summary>
        [Fact]
        public void AssetManagerListsTheOnlineDevice()
        {
            // The asset list takes the BTS-type devices.
            using (RunningFrame r = new RunningFrame(DevType.type.BTS))
            {
                // The first row is read: column 1 holds the device type's name, column 2 the
                // device ID.
                DataGridViewRow row = null;
                Modal.Answer(() => r.Click("MenuItemDevManager_Click"), f =>
                {
                    if (!(f is AssetManager))
                    {
                        return false;
                    }
                    DataGridView grid = RunningFrame.Field<DataGridView>(f, "dataGridView1");
                    row = grid.RowCount > 0 ? grid.Rows[0] : null;
                    // Cancel closes the modal manager once the row has been taken.
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                });
                Assert.NotNull(row);
                Assert.Equal(((DevType.type)r.Options.DevType).ToString(), row.Cells[1].Value);
                Assert.Equal(r.Options.DevID.ToString(), row.Cells[2].Value);
            }
        }

        /// <summary>
        /// The user manager adds a group with one right and a user in it on the server; the user
        /// then logs in from the log-in button: a wrong password is refused, the right one lets
        /// the user in with the group's right only.
        /// </summary>
        [Fact]
        public void AUserAddedInTheUserManagerLogsInWithItsGroupsRights()
        {
            // step drives the dialog. At 0 it adds group "operators" with only Continue checked,
            // posts OK and sets 10. The message box that follows adds one, making 11. At 11 it
            // adds user op/pw1 and sets 20; the next box makes 21. At 21 it cancels. So exactly
            // two boxes appear.
            using (RunningFrame r = new RunningFrame())
            {
                int step = 0;
                List<string> boxes = new List<string>();
                Modal.Answer(() => r.Click("btnUserManager_Click"), f =>
                {
                    // Each message box bumps step by one (10 → 11, 20 → 21), which moves the
                    // window to its next stage.
                    if (RunningFrame.BoxText(f) != null)
                    {
                        boxes.Add(RunningFrame.BoxText(f) ?? f.GetType().FullName + "/" + f.Text);
                        step++;
                        return Modal.Reply(f, DialogResult.OK);
                    }
                    // Nothing is done until the window has loaded its group list.
                    if (!(f is UserManagerWnd) || RunningFrame.Field<System.Collections.IList>(f, "_sysUserGroup").Count == 0)
                    {
                        return false;
                    }
                    MethodInfo select = typeof(UserManagerWnd).GetMethod("OnNodeSelectChange", RunningFrame.Flags);
                    Action ok = () => f.BeginInvoke(new Action(() => typeof(UserManagerWnd).GetMethod("btnOK_Click", RunningFrame.Flags).Invoke(f, new object[] { null, EventArgs.Empty })));
                    if (step == 0)
                    {
                        RunningFrame.Field<Control>(f, "txtNewGroupName").Text = "operators";
                        foreach (DevComponents.AdvTree.Node n in RunningFrame.Field<DevComponents.AdvTree.AdvTree>(f, "advTreeUserGroupAdd").Nodes)
                        {
                            n.Checked = n.Name == UserManager.type.Continue.ToString();
                        }
                        ok();
                        step = 10;
                    }
                    else if (step == 11)
                    {
                        select.Invoke(f, new object[] { 3 });
                        RunningFrame.Field<Control>(f, "txtNewUserName").Text = "op";
                        RunningFrame.Field<Control>(f, "txtPwdInUserAdd").Text = "pw1";
                        RunningFrame.Field<Control>(f, "txtNewPwdInUserAdd").Text = "pw1";
                        ok();
                        step = 20;
                    }
                    else if (step == 21)
                    {
                        f.DialogResult = DialogResult.Cancel;
                        return true;
                    }
                    return false;
                });
                // One message after the group was added and one after the user.
                Assert.Equal(2, boxes.Count);

                boxes.Clear();
                step = 0;
                // The first log-in uses a wrong password. The correct one is entered only after
                // that attempt's error box has been recorded (boxes.Count == 1 at step 1).
                Modal.Answer(() => r.Click("btnLogin_Click"), f =>
                {
                    if (RunningFrame.BoxText(f) != null)
                    {
                        boxes.Add(RunningFrame.BoxText(f) ?? f.GetType().FullName + "/" + f.Text);
                        return Modal.Reply(f, DialogResult.OK);
                    }
                    if (f is UserLogin && step == 0)
                    {
                        step = 1;
                        RunningFrame.LogIn((UserLogin)f, "op", "wrong");
                    }
                    else if (f is UserLogin && boxes.Count == 1 && step == 1)
                    {
                        step = 2;
                        RunningFrame.LogIn((UserLogin)f, "op", "pw1");
                    }
                    return false;
                });
                Assert.Equal(new[] { Common.Resource.Resource.pwdErr }, boxes);
                Assert.True(r.Client.IsUserLogin);
                Assert.Equal("op", r.Client.UserInfo.UserStr);
                // The Allow overload taking a UserManager.type. Continue, the group's only right,
                // is allowed; Jump is not.
                MethodInfo allow = typeof(MainFrame).GetMethod("Allow", RunningFrame.Flags, null, new[] { typeof(UserManager.type) }, null);
                Assert.True((bool)allow.Invoke(r.Frame, new object[] { UserManager.type.Continue }));
                Assert.False((bool)allow.Invoke(r.Frame, new object[] { UserManager.type.Jump }));
            }
        }

        /// <summary>
        /// A device whose data files stopped reaching the server, named in the server's heartbeat
        /// reply: the alarm window (the tip button's) shows it as an error.
        /// </summary>
        [Fact]
        public void ADeviceWithoutDataFilesIsShownInTheAlarmWindow()
        {
            using (RunningFrame r = new RunningFrame())
            {
                // The server now names this device in its heartbeat reply; the wait of up to 30
                // seconds is for the alarm window to exist and hold an alarm.
                r.Server.Device.NoDataFile = true;
                Assert.True(RunningFrame.Pump(() => r.Get("_alarmWnd") != null
                    && RunningFrame.Field<System.Collections.IList>(r.Get("_alarmWnd"), "_listAlarm").Count > 0, 30000), "no alarm");
                r.Click("btnTip_Click");
                AlarmWnd wnd = (AlarmWnd)r.Get("_alarmWnd");
                object alarm = RunningFrame.Field<System.Collections.IList>(wnd, "_listAlarm")[0];
                // The text must be devNoDf filled with the client's address, the device type and
                // its ID.
                Assert.Equal(string.Format(Common.Resource.ResourceN.devNoDf, "127.0.0.1", (DevType.type)r.Options.DevType, r.Options.DevID), alarm.GetType().GetProperty("Tip").GetValue(alarm));
                Assert.Equal(AlarmWnd.Lever.Error, alarm.GetType().GetProperty("Leverr").GetValue(alarm));
                Assert.Equal(1, RunningFrame.Field<DataGridView>(wnd, "dataGridViewX1").RowCount);
            }
        }

        /// <summary>
        /// The status bar's backup button is drawn on the bar, and a click on it opens the automatic backup window.
        /// </summary>
        [Fact]
        public void TheStatusBarsBackupButtonIsDrawnAndOpensTheBackupWindow()
        {
            using (RunningFrame r = new RunningFrame())
            {
                // The bar holds exactly one ToolStrip, or Single throws.
                ToolStrip strip = ((Control)r.Get("barStatusCurrent")).Controls.OfType<ToolStrip>().Single();
                ToolStripItem backup = strip.Items["btnBackup"];
                Assert.True(backup.Available);
                using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(strip.Width, strip.Height))
                {
                    strip.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, strip.Width, strip.Height));
                    // The pixel at the button's top-left corner is taken as the background. At
                    // least one pixel along the button's middle row must differ from it, which
                    // shows something was drawn there.
                    System.Drawing.Color back = shot.GetPixel(backup.Bounds.Left, backup.Bounds.Top);
                    Assert.Contains(Enumerable.Range(backup.Bounds.Left, backup.Bounds.Width), x => shot.GetPixel(x, backup.Bounds.Top + backup.Bounds.Height / 2) != back);
                }
                backup.PerformClick();
                Form wnd = (Form)r.Get("_backupWnd");
                Assert.True(wnd != null && wnd.Visible);
                wnd.Close();
            }
        }

        /// <summary>
        /// A language chosen from the language menu: the client's texts are taken in its culture
        /// at once and the choice is saved for the next start.
        /// </summary>
        [Fact]
        public void ALanguageChosenIsTakenAtOnceAndKeptForTheNextStart()
        {
            // The click changes this thread's UI culture; it is put back in finally so later tests
            // run in the culture they started with.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (RunningFrame r = new RunningFrame())
                {
                    r.Click("btnKorean_Click");
                    Assert.Equal("ko", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
                    SysConfigParam saved = SysConfigParam.LoadConfigByIni(null, Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf"));
                    Assert.Equal(SysConfigParam.Language_Tpye.Korean, saved.Language);
                    // The resource is looked up now, under the new culture, so the button's text
                    // must already be in Korean.
                    Assert.Equal(Common.Resource.Resource.language, ((DevComponents.DotNetBar.ButtonItem)r.Get("btnLanguage")).Text);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        /// <summary>
        /// The service mode (rights from an authority MySQL server): switched to from its menu
        /// button with the server's administrator, saved; a user of the authority database then
        /// logs in (a wrong password refused) with the right its group's code grants.
        /// </summary>
        [MariaDbFact]
        public void TheServiceModeChecksUsersOnTheAuthorityDatabase()
        {
            using (MariaDb db = new MariaDb())
            {
                // Tables are made as the client user, with users root/r00t in admins and op/pw1 in
                // operators.
                db.Exec("create table user_info (user_name varchar(32), password varchar(32), group_name varchar(32), remark varchar(64))");
                db.Exec("create table user_group (group_name varchar(32), popedomcode varchar(128), isadmin int, remark varchar(64))");
                db.Exec("create table chl_group (group_name varchar(32), server_ip varchar(32), dev_id int, unit_id int, chl_id int, popedomcode varchar(128))");
                db.Exec("insert into user_info values ('root', 'r00t', 'admins', ''), ('op', 'pw1', 'operators', '')");
                // Stored bit n grants right n + 1.
                byte[] code = new byte[64];
                // Right n is stored in bit n − 1, counted from the low bit of each byte. If
                // Continue were 10, bit 9 would set code[1] to 0x02.
                int bit = (int)UserManager.type.Continue - 1;
                code[bit / 8] |= (byte)(1 << (bit % 8));
                // Both codes are 128 hex characters. The admins' code is all zeros; the operators'
                // code is the 64 bytes as hex with BitConverter's dashes removed.
                db.Exec("insert into user_group values ('admins', @p0, 1, ''), ('operators', @p1, 0, '')", new string('0', 128), BitConverter.ToString(code).Replace("-", ""));

                using (RunningFrame r = new RunningFrame())
                {
                    // The authority window gets the server address and its root user, and the
                    // change button is posted. Every other window is answered OK.
                    Modal.Answer(() => r.Click("btnAuthorityServiceMode_Click"), f =>
                    {
                        if (f is BTS.MenuBarView.AuthorityServiceWnd)
                        {
                            RunningFrame.Field<Control>(f, "txtServerIP").Text = "127.0.0.1";
                            RunningFrame.Field<Control>(f, "txtServerUser").Text = "root";
                            RunningFrame.Field<Control>(f, "txtServerPasswd").Text = "r00t";
                            f.BeginInvoke(new Action(() => typeof(BTS.MenuBarView.AuthorityServiceWnd).GetMethod("btnChange_Click", RunningFrame.Flags).Invoke(f, new object[] { null, EventArgs.Empty })));
                            return true;
                        }
                        return Modal.Reply(f, DialogResult.OK);
                    });
                    SysConfigParam saved = SysConfigParam.LoadConfigByIni(null, Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf"));
                    // The saved settings must now name MySQL as the authority at 127.0.0.1.
                    Assert.Equal(SysConfigParam.AuthorityType.MySql, saved.Authority);
                    Assert.Equal("127.0.0.1", saved.AuthorityIP);

                    List<string> boxes = new List<string>();
                    int step = 0;
                    Modal.Answer(() => r.Click("btnLogin_Click"), f =>
                    {
                        if (RunningFrame.BoxText(f) != null)
                        {
                            boxes.Add(RunningFrame.BoxText(f));
                            return Modal.Reply(f, DialogResult.OK);
                        }
                        // A log-in is typed only while the count of boxes equals step. The first
                        // attempt (step 0, no boxes) uses "wrong". After its error box, the second
                        // uses "pw1"; step++ moves 0 to 1 and then 1 to 2.
                        if (f is UserLogin && step < 2 && boxes.Count == step)
                        {
                            RunningFrame.LogIn((UserLogin)f, "op", step++ == 0 ? "wrong" : "pw1");
                        }
                        return false;
                    });
                    // The authority database reports a bad password with its own message, not the
                    // one the user manager test gets.
                    Assert.Equal(Common.Resource.Resource.IncorrectUserOrPasswd, boxes[0]);
                    Assert.True(r.Client.IsUserLogin);
                    Assert.Equal("op", r.Client.UserInfo.UserStr);
                    MethodInfo allow = typeof(MainFrame).GetMethod("Allow", RunningFrame.Flags, null, new[] { typeof(UserManager.type) }, null);
                    Assert.True((bool)allow.Invoke(r.Frame, new object[] { UserManager.type.Continue }));
                    Assert.False((bool)allow.Invoke(r.Frame, new object[] { UserManager.type.Jump }));
                }
            }
        }
    }
}
