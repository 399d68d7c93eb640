/*
 * Changes the zero-record option in the global protection window, using a StandIn connection as
 * the client, and confirms with OK. The login and any confirmation prompts are answered along the
 * way. The test then checks both the TPacketGlobalPrt the server stores and the local SysGlobalPrt
 * file. The file is deleted before and after the test, so only this run's save is read.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BTS.MenuBarView;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    public class GlobalPrtTests
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;

        [Fact]
        public void GlobalProtectionChangedIsSentToTheServerAndKept()
        {
            File.Delete(SysGlobalPrt.FilePath());
            try
            {
                using (StandIn s = new StandIn())
                {
                    Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
                    using (GlobalPrtWnd wnd = new GlobalPrtWnd())
                    {
                        wnd.SysConfig = new SysConfigParam();
                        wnd.SysConfig.Authority = SysConfigParam.AuthorityType.BTSServer;
                        wnd.CurrClient = s.Client;
                        wnd.Show();
                        ((CheckBox)typeof(GlobalPrtWnd).GetField("cbZeroRecord", Flags).GetValue(wnd)).Checked = false;

                        bool sent = false;
                        Modal.Answer(() => typeof(GlobalPrtWnd).GetMethod("btnOK_Click", Flags).Invoke(wnd, new object[] { null, null }),
                            f => Modal.LogIn(s, f, ref sent) || Modal.Reply(f, DialogResult.Yes));
                        Assert.Equal(DialogResult.OK, wnd.DialogResult);
                    }

                    // The server stores the packet only after the window has closed, so it is
                    // polled for up to 10 s at 50 ms intervals.
                    DateTime end = DateTime.Now.AddSeconds(10);
                    while (s.Server.Device.GlobalPrt == null && DateTime.Now < end)
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                    BTSPLUS.TPacketGlobalPrt prt = s.Server.Device.GlobalPrt;
                    Assert.NotNull(prt);
                    Assert.Equal(1u, prt.RecordZeroTime.Value);
                    Assert.False(prt.HasFixErrVoltUpper);
                    Assert.Equal(1, SysGlobalPrt.Load().ZeroRecord);
                }
            }
            finally
            {
                File.Delete(SysGlobalPrt.FilePath());
            }
        }
    }
}
