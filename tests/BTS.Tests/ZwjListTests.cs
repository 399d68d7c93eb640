using System;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using BTS.MenuBarView;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class ZwjListTests
    {
        private static object Call(ZwjListWnd wnd, string method)
        {
            return typeof(ZwjListWnd).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wnd, new object[] { null, null });
        }

        [Fact]
        public void SearchListsTheNetworkModuleByItsAddress()
        {
            // The search broadcast goes where the setting points: this machine, where the module stand-in listens.
            Assert.True(IniFile.WriteLocal("ZwjList.ini", "UDP", "BroadcastIP", "127.0.0.1"));
            using (NetModule.NetModule module = new NetModule.NetModule(IPAddress.Loopback, 9999, new byte[] { 0, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F },
                IPAddress.Parse("192.0.2.20"), IPAddress.Loopback, 1))
            using (ZwjListWnd wnd = new ZwjListWnd(true))
            {
                module.Start();
                IntPtr handle = wnd.Handle;
                TreeView tree = (TreeView)typeof(ZwjListWnd).GetField("treeViewZWJList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wnd);
                Call(wnd, "ZwjListWnd_Load");
                try
                {
                    DateTime end = DateTime.Now.AddSeconds(10);
                    while (tree.Nodes.Count == 0 && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    Assert.Single(tree.Nodes);
                    Assert.Equal("192.0.2.20", tree.Nodes[0].Text);
                }
                finally
                {
                    typeof(ZwjListWnd).GetMethod("ZwjListWnd_FormClosed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wnd, new object[] { null, null });
                }
            }
        }
    }
}
