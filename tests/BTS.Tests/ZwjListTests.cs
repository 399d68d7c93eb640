/*
 * Tests ZwjListWnd against a NetModule listening on loopback. The first test points the search
 * broadcast at this machine, runs the window's load handler and waits for the found module in the
 * tree. The second shows the window, edits the unit IP cell in the grid, presses Set and waits for
 * the module's Written event. Both tests pump messages with Application.DoEvents while they wait,
 * so the window's queued updates run on this thread.
 */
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
            // Calls a private handler by name, with a null sender and null event arguments.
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
                // Reading Handle creates the window's handle without showing it, so updates sent
                // to the form's thread can run.
                IntPtr handle = wnd.Handle;
                TreeView tree = (TreeView)typeof(ZwjListWnd).GetField("treeViewZWJList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wnd);
                // The load handler is called directly because the form is never shown.
                Call(wnd, "ZwjListWnd_Load");
                try
                {
                    DateTime end = DateTime.Now.AddSeconds(10);
                    // Waits up to ten seconds, pumping messages, for the search reply to add a
                    // node.
                    while (tree.Nodes.Count == 0 && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    // There is exactly one node, named by the address given to the module.
                    Assert.Single(tree.Nodes);
                    Assert.Equal("192.0.2.20", tree.Nodes[0].Text);
                }
                finally
                {
                    // The closed handler runs even when an assertion fails, because a window that
                    // was never shown does not close on its own.
                    typeof(ZwjListWnd).GetMethod("ZwjListWnd_FormClosed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wnd, new object[] { null, null });
                }
            }
        }

        [Fact]
        public void NewAddressTypedIntoTheListIsWrittenToTheModule()
        {
            Assert.True(IniFile.WriteLocal("ZwjList.ini", "UDP", "BroadcastIP", "127.0.0.1"));
            using (NetModule.NetModule module = new NetModule.NetModule(IPAddress.Loopback, 9999, new byte[] { 0, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F },
                IPAddress.Parse("192.0.2.20"), IPAddress.Loopback, 1))
            using (ZwjListWnd wnd = new ZwjListWnd(true))
            {
                bool written = false;
                // Written is raised when the module takes a write; the flag is polled below.
                module.Written += m => written = true;
                module.Start();
                wnd.Show();
                try
                {
                    TreeView tree = (TreeView)wnd.Controls.Find("treeViewZWJList", true)[0];
                    DataGridView grid = (DataGridView)wnd.Controls.Find("dataGridViewZWJ", true)[0];
                    DateTime end = DateTime.Now.AddSeconds(10);
                    // The grid must fill to at least four rows with the module's details before
                    // rows 1 and 2 can be used below.
                    while (grid.Rows.Count < 4 && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    // The value column is locked and the unit IP cell unlocked by the window: the
                    // user opens that cell and types the new address; the MAC cell stays locked.
                    grid.CurrentCell = grid.Rows[2].Cells[1];
                    Assert.False(grid.BeginEdit(true));
                    grid.CurrentCell = grid.Rows[1].Cells[1];
                    Assert.True(grid.BeginEdit(true));
                    // The text goes into the editing control, and EndEdit commits it to the cell.
                    grid.EditingControl.Text = "192.0.2.21";
                    Assert.True(grid.EndEdit());

                    // Set asks for confirmation, and answering Yes lets the write go out to the
                    // module.
                    Modal.Answer(() => ((Button)wnd.Controls.Find("btnSet", true)[0]).PerformClick(), f => Modal.Reply(f, DialogResult.Yes));
                    end = DateTime.Now.AddSeconds(10);
                    while (!written && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    Assert.True(written);
                    // LocalIP holds the module's address as bytes, which must now read as the
                    // typed address.
                    Assert.Equal("192.0.2.21", new IPAddress(module.LocalIP).ToString());
                }
                finally
                {
                    wnd.Close();
                }
            }
        }
    }
}
