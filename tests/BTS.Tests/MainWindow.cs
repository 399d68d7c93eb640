using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BTS.ChlView;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The main window watching the BtsServer stand-in (as MainFrameTests starts it), the stand-in's
    /// device selected in the tree: the user clicks channels' cells in the channel view and chooses
    /// an item of the channel menu, which acts on the channels the window's own lookup finds
    /// (MainFrame.LookForCurrNodeSelectedChl / LookForCurrNodeMouseInChl).
    /// </summary>
    internal sealed class MainWindow : IDisposable
    {
        private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        public readonly MainFrame Frame;
        public readonly Client Client;
        public readonly BlockingCollection<NetEvent> Events = new BlockingCollection<NetEvent>();
        private readonly BtsServer.ServerOptions _o;

        public MainWindow(StandIn s) : this(s.Options, false)
        {
        }

        /// <summary>The window watching a stand-in at its options' own address: the server list is set to it before the window opens.</summary>
        public MainWindow(BtsServer.ServerOptions o) : this(o, true)
        {
        }

        private MainWindow(BtsServer.ServerOptions o, bool svrList)
        {
            _o = o;
            // The window's timers take pool threads while they wait on it (as DataMenuTests).
            ThreadPool.SetMinThreads(64, 64);
            Frame = new MainFrame(false, false);
            if (svrList)
            {
                Frame.SysConfig.SvrList = new List<string> { o.IP };
            }
            Frame.SysConfig.Authority = SysConfigParam.AuthorityType.BTSServer;
            Frame.Show();
            // The shipped server list is 127.0.0.1; its client is pointed at the stand-in's port.
            Client = Frame.DicClient[o.IP];
            Client.OnLineMsg += e => Events.Add(e);
            Client.Port = o.Port.ToString();
            NodeEx dev = null;
            int count = o.Units * 8;
            Assert.True(PumpUntil(() => (dev = (NodeEx)typeof(MainFrame).GetMethod("LookForDev", Inst).Invoke(Frame,
                new object[] { o.IP, (DevType.type)o.DevType, o.DevID })) != null && dev.IsOnline && dev.ListChl.Count == count));
            // The user selects the device: its channels fill the channel view.
            Field<DevComponents.AdvTree.AdvTree>(Frame, "advTree1").SelectedNode = dev;
            Assert.True(PumpUntil(() => View != null && View.Cells.Count == count));
        }

        public PanelChlView View
        {
            get { return Field<Control>(Frame, "_currView") as PanelChlView; }
        }

        /// <summary>The device's channels as the window's client holds them, by number.</summary>
        public List<Channel> Chls
        {
            get { return Client.LookForChls((DevType.type)_o.DevType, _o.DevID).OrderBy(c => c.UnitID).ThenBy(c => c.ChlID).ToList(); }
        }

        /// <summary>The user logs in with the main window's login button (admin, who has every right).</summary>
        public void LogIn()
        {
            Modal.Answer(() => typeof(MainFrame).GetMethod("btnLogin_Click", Inst).Invoke(Frame, new object[] { null, EventArgs.Empty }), f =>
            {
                UserLogin login = f as UserLogin;
                if (login != null)
                {
                    login.UserName = "admin";
                    Field<Control>(login, "txtPwd").Text = "admin";
                    typeof(UserLogin).GetMethod("OnOK", Inst).Invoke(login, null);
                }
                return login != null;
            });
            Assert.True(PumpUntil(() => Client.IsUserLogin));
        }

        /// <summary>
        /// The user's password typed into a password check the window opens, and OK (the main
        /// window takes the server's reply); for Modal.Answer.
        /// </summary>
        public static bool Password(Form f)
        {
            UserLogin login = f as UserLogin;
            if (login == null)
            {
                return false;
            }
            Field<Control>(login, "txtPwd").Text = "admin";
            typeof(UserLogin).GetMethod("OnOK", Inst).Invoke(login, null);
            return true;
        }

        /// <summary>A click on the channel's cell (a right click opens no menu by itself: see Menu).</summary>
        public void Click(Channel chl, MouseButtons button = MouseButtons.Left)
        {
            BatteryCellBase cell = View.Cells.Single(c => c.ChlItem == chl);
            Rectangle r = (Rectangle)typeof(PanelChlView).GetMethod("GetCellClientRectangle", Inst).Invoke(View, new object[] { cell.Rect });
            MouseEventArgs e = new MouseEventArgs(button, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            typeof(PanelChlView).GetMethod("OnMouseDown", Inst).Invoke(View, new object[] { e });
            typeof(PanelChlView).GetMethod("OnMouseUp", Inst).Invoke(View, new object[] { e });
        }

        /// <summary>A click with the Ctrl key held (the key pressed on the X server), adding the channel to the selection.</summary>
        public void CtrlClick(Channel chl)
        {
            IntPtr d = XOpenDisplay(IntPtr.Zero);
            try
            {
                uint ctrl = XKeysymToKeycode(d, (IntPtr)0xffe3);
                XSetInputFocus(d, View.Handle, 1, IntPtr.Zero);
                XTestFakeKeyEvent(d, ctrl, true, IntPtr.Zero);
                XFlush(d);
                Assert.True(PumpUntil(() => Control.ModifierKeys == Keys.Control, 5000));
                Click(chl);
                XTestFakeKeyEvent(d, ctrl, false, IntPtr.Zero);
                XFlush(d);
                Assert.True(PumpUntil(() => Control.ModifierKeys == Keys.None, 5000));
            }
            finally
            {
                XCloseDisplay(d);
            }
        }

        /// <summary>
        /// The user right-clicks the channel and chooses the menu's item: the menu opens over the
        /// view (its opening enables the items for the channels picked) and the item is clicked.
        /// </summary>
        public void Menu(Channel chl, SysConfigParam.RightMenuType t)
        {
            ContextMenuStrip strip;
            SysConfigParam.ToolStripRightMenuItem item = Open(chl, t, out strip);
            Assert.True(item.Enabled, t + ": " + item.ToolTipText);
            typeof(ToolStrip).GetMethod("OnItemClicked", Inst).Invoke(strip, new object[] { new ToolStripItemClickedEventArgs(item) });
            strip.Hide();
        }

        /// <summary>Whether the menu opened on the channel offers the item (not greyed).</summary>
        public bool Offers(Channel chl, SysConfigParam.RightMenuType t)
        {
            ContextMenuStrip strip;
            bool enabled = Open(chl, t, out strip).Enabled;
            strip.Hide();
            return enabled;
        }

        /// <summary>The menu's item as the menu last opened showed it (its tip says why it is greyed).</summary>
        public SysConfigParam.ToolStripRightMenuItem Item(SysConfigParam.RightMenuType t)
        {
            return Field<ContextMenuStrip>(Frame, "_contextMenuStripChlView").Items.OfType<SysConfigParam.ToolStripRightMenuItem>().Single(i => i.T == t);
        }

        private SysConfigParam.ToolStripRightMenuItem Open(Channel chl, SysConfigParam.RightMenuType t, out ContextMenuStrip strip)
        {
            Click(chl, MouseButtons.Right);
            strip = Field<ContextMenuStrip>(Frame, "_contextMenuStripChlView");
            strip.Show(View, Point.Empty);
            return strip.Items.OfType<SysConfigParam.ToolStripRightMenuItem>().Single(i => i.T == t);
        }

        public NetEvent WaitFor(Func<NetEvent, bool> match, int timeoutMs = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            NetEvent e;
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (Events.TryTake(out e, 50) && match(e))
                {
                    return e;
                }
            }
            return null;
        }

        public static bool PumpUntil(Func<bool> done, int timeoutMs = 30000)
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

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Inst).GetValue(o);
        }

        public void Dispose()
        {
            MainFrameTests.Close(Frame);
        }

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr d);

        [DllImport("libX11")]
        private static extern byte XKeysymToKeycode(IntPtr d, IntPtr keysym);

        [DllImport("libX11")]
        private static extern int XSetInputFocus(IntPtr d, IntPtr w, int revertTo, IntPtr time);

        [DllImport("libX11")]
        private static extern int XFlush(IntPtr d);

        [DllImport("libXtst.so.6")]
        private static extern int XTestFakeKeyEvent(IntPtr d, uint keycode, bool press, IntPtr delay);
    }
}
