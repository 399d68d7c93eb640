using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Common;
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
        public const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        public readonly BtsServer.ServerOptions Options = new BtsServer.ServerOptions();
        public readonly BtsServer.BtsServer Server;
        public readonly MainFrame Frame;
        public readonly Client Client;
        private readonly string _config = Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf");
        private readonly byte[] _saved;

        public RunningFrame()
        {
            _saved = File.Exists(_config) ? File.ReadAllBytes(_config) : null;
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Options.Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Options.Units = 1;
            Options.RtPeriodMs = 200;
            Server = new BtsServer.BtsServer(Options);
            Server.Start();
            Frame = new MainFrame(false, false);
            Frame.Show();
            Client = Frame.DicClient["127.0.0.1"];
            Client.Port = Options.Port.ToString();
            Assert.True(Pump(() => Client.Connected && Client.LookForAllChls() != null && Client.LookForAllChls().Count(c => c.IsOnline) == 8), "the device's channels");
        }

        public SysConfigParam Config
        {
            get { return (SysConfigParam)Get("_sysConfig"); }
        }

        public object Get(string field)
        {
            return typeof(MainFrame).GetField(field, Flags).GetValue(Frame);
        }

        /// <summary>A menu button's click, as the user gives it.</summary>
        public void Click(string handler)
        {
            typeof(MainFrame).GetMethod(handler, Flags).Invoke(Frame, new object[] { null, EventArgs.Empty });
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
                System.Threading.Thread.Sleep(50);
            }
            return false;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Flags).GetValue(owner);
        }

        /// <summary>The name and password typed into a log-in dialog and its OK given.</summary>
        public static void LogIn(UserLogin login, string user, string pwd)
        {
            Field<Control>(login, "txtUseName").Text = user;
            Field<Control>(login, "txtPwd").Text = pwd;
            login.BeginInvoke(new Action(() => typeof(UserLogin).GetMethod("OnOK", Flags).Invoke(login, null)));
        }

        public static string BoxText(Form f)
        {
            return f.GetType().Name == "MessageBoxForm" ? (string)f.GetType().GetField("msgbox_text", Flags).GetValue(f) : null;
        }

        public void Dispose()
        {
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
                    shown = string.Join("|", f.Controls.Cast<Control>().Select(c => c.Text));
                    f.DialogResult = DialogResult.OK;
                    return true;
                });
                Assert.Contains(typeof(MainFrame).Assembly.GetName().Version.ToString(), shown);
            }
        }

        /// <summary>
        /// OK on the system settings with the settings a first start has: no page refuses them (a
        /// custom file name, feeding/cutting times and the pop-up voltage default), the user's
        /// password is asked, the start mode the licence leaves (none) differs from the default one,
        /// so a restart is asked; answered No, the client keeps running with the settings saved.
        /// </summary>
        [Fact]
        public void SystemSettingsOkSavesTheDefaultsAndAsksToRestartOnAStartModeChange()
        {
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
                    boxes.Add(RunningFrame.BoxText(f));
                    return Modal.Reply(f, DialogResult.No);
                });

                Assert.Equal(new[] { Common.Resource.Resource.startModeChanged }, boxes);
                Assert.False(r.Frame.IsDisposed);
                SysConfigParam saved = SysConfigParam.LoadConfigByIni(null, Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf"));
                Assert.Equal(SystemSet.StartMode.UnKnown_None, saved.sysSet.StartModee);
                Assert.Equal(new[] { SystemSet.CustomFileNameType.BarCode }, saved.sysSet.SelectCustomFileNameType.ToArray());
            }
        }
    }
}
