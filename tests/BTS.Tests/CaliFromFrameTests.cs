using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common.Cail;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The client's calibration button (btnCali_Click, MainFrame.MenuButtons.cs) on a started main window:
    /// the calibration window it opens runs on a channel of the server's device, against the
    /// BtsServer and multimeter stand-ins at the server's own loopback address.
    /// </summary>
    public class CaliFromFrameTests
    {
        // What the meter sees at the tool: the voltage of the code the channel's board was set to,
        // or the current's voltage on the tool's shunt (below zero for a discharge).
        private static double MeterInput(BtsServer.BtsServer server)
        {
            BtsServer.SimDevice.CaliStep step;
            lock (server.Device.CaliSteps)
            {
                if (!server.Device.CaliSteps.TryGetValue("0-0", out step))
                {
                    return 0;
                }
            }
            switch ((CailEnum.CaliXWJPacketType)step.Cmd)
            {
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepCVReq:
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepDVReq:
                    return step.Value * BtsServer.XwjService.VoltRange / 65535.0;
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepCCReq:
                    return step.Value * BtsServer.XwjService.CurrRange / 65535.0 * BtsServer.XwjService.Shunt;
                default:
                    return -step.Value * BtsServer.XwjService.CurrRange / 65535.0 * BtsServer.XwjService.Shunt;
            }
        }

        // The user sets the window to the frame's server and device, the channel, the meter's
        // address and the export file, and starts; the run's tips once it has ended.
        private static string RunCali(NwCaliUI.NwCaliUI wnd, DevTreeFrame r, string strMultIP, string strExport)
        {
            DevTreeFrame.Field<TextBox>(wnd, "txtServerIP").Text = r.Options.IP;
            DevTreeFrame.Field<ComboBox>(wnd, "cmbDevType").SelectedItem = (Common.DevType.type)r.Options.DevType;
            DevTreeFrame.Field<NumericUpDown>(wnd, "numDevID").Value = r.Options.DevID;
            DevTreeFrame.Field<TextBox>(wnd, "txtMultIP").Text = strMultIP;
            DevTreeFrame.Field<TextBox>(wnd, "txtExport").Text = strExport;
            DevTreeFrame.Field<Button>(wnd, "btnStart").PerformClick();
            Thread run = DevTreeFrame.Field<Thread>(wnd, "_threadCali");
            Assert.True(DevTreeFrame.Pump(() => !run.IsAlive, 300000));
            DevTreeFrame.Pump(() => false, 200);
            return string.Join("\n", DevTreeFrame.Field<ListBox>(wnd, "lstLog").Items.Cast<string>());
        }

        private static NwCaliUI.NwCaliUI OpenCali(DevTreeFrame r)
        {
            // The user clicks the tool bar's calibration button.
            DevComponents.DotNetBar.ButtonItem btn = (DevComponents.DotNetBar.ButtonItem)r.Get("btnCali");
            Assert.True(btn.Enabled);
            typeof(DevComponents.DotNetBar.BaseItem).GetMethod("RaiseClick", DevTreeFrame.Flags).Invoke(btn, null);
            NwCaliUI.NwCaliUI wnd = (NwCaliUI.NwCaliUI)r.Get("_nwCaliUIWnd");
            Assert.True(wnd != null && wnd.Visible);
            return wnd;
        }

        private static void CloseClients(NwCaliUI.NwCaliUI wnd)
        {
            foreach (Client c in DevTreeFrame.Field<List<Client>>(wnd, "_listClient"))
            {
                c.Dispose();
            }
        }

        [Fact]
        public void TheCaliButtonOpensTheWindowThatCalibratesAChannelAndExportsIt()
        {
            string strExport = Path.Combine(Path.GetTempPath(), "califrame_" + Guid.NewGuid().ToString("N") + ".xlsx");
            string strAccuracy = strExport.Replace(".xlsx", "_Accuracy.xlsx");
            using (DevTreeFrame r = new DevTreeFrame(true))
            using (Multimeter.Multimeter dmm = new Multimeter.Multimeter(IPAddress.Parse(r.Options.IP), 5025, () => MeterInput(r.Server)))
            {
                dmm.Start();
                NwCaliUI.NwCaliUI wnd = OpenCali(r);
                try
                {
                    // The calibration settings a user has; the meter beside the device.
                    string strLog = RunCali(wnd, r, r.Options.IP, strExport);

                    // Readings taken by the meter, the K/B of each set (charge and battery voltage,
                    // charge and discharge current; measuring and output) computed and written to the
                    // channel's board, the accuracy checked within tolerance and both files exported.
                    Assert.Contains(dmm.Commands, c => c.StartsWith("READ?"));
                    Dictionary<string, CaliXWJSetCaliData> kb;
                    Assert.True(r.Server.Device.CaliData.TryGetValue("0-0", out kb), strLog);
                    Assert.Equal(Enumerable.Range((int)CailEnum.StepADType.CVAD, 8).Select(t => (byte)t), kb.Values.Select(k => k.CaliType).Distinct().OrderBy(t => t));
                    List<CaliGridDate> result = (List<CaliGridDate>)DevTreeFrame.Field<DataGridView>(wnd, "gridResult").DataSource;
                    Assert.NotEmpty(result);
                    Assert.DoesNotContain(result, c => c.bError);
                    Assert.True(File.Exists(strExport) && File.Exists(strAccuracy), strLog);
                }
                finally
                {
                    CloseClients(wnd);
                    File.Delete(strExport);
                    File.Delete(strAccuracy);
                }
            }
        }

        [Fact]
        public void AMeterThatCannotBeReachedIsSaidSo()
        {
            using (DevTreeFrame r = new DevTreeFrame(true))
            {
                NwCaliUI.NwCaliUI wnd = OpenCali(r);
                try
                {
                    // No meter listens at the device's address.
                    string strLog = RunCali(wnd, r, r.Options.IP, "");
                    Assert.Contains(string.Format(Common.Resource.Resource1.IPTcpCantConnect, r.Options.IP), strLog);
                    Assert.Empty(r.Server.Device.CaliData);
                }
                finally
                {
                    CloseClients(wnd);
                }
            }
        }
    }

    /// <summary>
    /// Online calibration (CaliOnline) brings online the middle machines (its PC devices) whose boxes
    /// the calibration tree (CaliMethodsEx.UpdateTreeViewBox, its ZWJ devices) then lists.
    /// </summary>
    public class CaliOnlineTreeTests
    {
        [Fact]
        public void TheMiddleMachineBroughtOnlineIsTheOneTheCalibrationTreeLists()
        {
            // The server lists the middle machine at its own address on the network.
            using (StandIn s = new StandIn(o => { o.DevType = (byte)Common.DevType.type.ZWJ; o.DevIP = "192.0.2.10"; }))
            using (TreeView tree = new TreeView())
            {
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
                List<Client> clients = new List<Client> { s.Client };
                CaliSystemConfig config = new CaliSystemConfig();
                new DorveMex.BLL.CaliOnline(clients, config).StartOnline_AllDev();
                new DorveMex.Methods.CaliMethodsEx.UpdateTreeViewBox(clients, tree, config).UpdateTree();

                // Its box with the channels the online pass read from the board.
                Assert.Equal("192.0.2.10", tree.Nodes[0].Name);
                Assert.Equal(8, tree.Nodes[0].Nodes[0].Nodes.Count);
            }
        }
    }
}
