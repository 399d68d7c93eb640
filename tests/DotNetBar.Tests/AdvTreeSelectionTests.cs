/*
 * Shows a form with an AdvTree that holds an expanded server node and one child. It simulates a
 * left click on the child by calling the control's WndProc directly with a button-down and a
 * button-up message. The selection event, SelectedNode and the click event must all report that
 * child.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Xunit;

namespace DotNetBar.Tests
{
    public class AdvTreeSelectionTests
    {
        /// <summary>
        /// These are the Windows messages for the left button going down and coming up.
        /// </summary>
        private const int WmLButtonDown = 0x0201;
        private const int WmLButtonUp = 0x0202;

        /// <summary>
        /// The device tree of the main window is wired as its designer does (nodes added through Nodes.AddRange, the
        /// handlers attached with AdvTreeNodeEventHandler and TreeNodeMouseEventHandler); a mouse click on a node must
        /// select it and reach those handlers with that node.
        /// </summary>
        [Fact]
        public void ClickOnNodeRaisesAfterNodeSelectAndNodeClick()
        {
            using (Form form = new Form())
            {
                AdvTree tree = new AdvTree();
                Node server = new Node();
                Node device = new Node();
                server.Text = "127.0.0.1";
                device.Text = "Device 1";
                server.Nodes.Add(device);
                server.Expanded = true;
                tree.Dock = DockStyle.Fill;
                tree.Nodes.AddRange(new Node[] { server });
                Node selected = null;
                Node clicked = null;
                tree.AfterNodeSelect += new AdvTreeNodeEventHandler((s, e) => selected = e.Node);
                tree.NodeClick += new TreeNodeMouseEventHandler((s, e) => clicked = e.Node);
                form.Controls.Add(tree);
                form.Size = new Size(300, 300);
                form.Show();
                // DoEvents lets the form lay out and paint, so device.Bounds has been computed; an
                // empty rectangle would leave no point to click.
                Application.DoEvents();

                Rectangle bounds = device.Bounds;
                Assert.False(bounds.IsEmpty);
                // lParam packs the click point with y in the high 16 bits and x in the low 16. For
                // example, bounds at (20, 18) of size 60x16 give x 50 and y 26, so (26 << 16) |
                // 50.
                int lParam = ((bounds.Y + bounds.Height / 2) << 16) | (bounds.X + bounds.Width / 2);
                // wParam 1 marks the left button as held during button-down; the button-up message
                // sends 0.
                SendMouse(tree, WmLButtonDown, 1, lParam);
                SendMouse(tree, WmLButtonUp, 0, lParam);
                Application.DoEvents();

                Assert.Same(device, selected);
                Assert.Same(device, tree.SelectedNode);
                Assert.Same(device, clicked);
            }
        }

        private static void SendMouse(Control control, int msg, int wParam, int lParam)
        {
            Message message = Message.Create(control.Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
            // WndProc is protected, so it is reached through reflection; the message is handled
            // synchronously on the test thread instead of passing through the message queue.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            object[] args = { message };
            wndProc.Invoke(control, args);
        }
    }
}
