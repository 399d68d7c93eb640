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
    /// The client's calibration button (btnCali_Click, MainFrame.7.cs) on a started main window:
    /// the calibration window it opens runs on a channel of the server's device, against the
    /// BtsServer and multimeter stand-ins at the server's own loopback address.
    /// </summary>
    public class CaliFromFrameTests
    {
        // What the meter sees on the channel: the voltage of the code its board was set to.
        private static double ChannelVolt(BtsServer.BtsServer server)
        {
            BtsServer.SimDevice.CaliStep step;
            lock (server.Device.CaliSteps)
            {
                return server.Device.CaliSteps.TryGetValue("0-0", out step) ? step.Value * BtsServer.XwjService.VoltRange / 65536.0 : 0;
            }
        }

        [Fact]
        public void TheCaliButtonOpensTheWindowThatCalibratesAChannelAndExportsIt()
        {
            string strExport = Path.Combine(Path.GetTempPath(), "califrame_" + Guid.NewGuid().ToString("N") + ".xlsx");
            string strAccuracy = strExport.Replace(".xlsx", "_Accuracy.xlsx");
            using (DevTreeFrame r = new DevTreeFrame(true))
            using (Multimeter.Multimeter dmm = new Multimeter.Multimeter(IPAddress.Parse(r.Options.IP), 5025, () => ChannelVolt(r.Server)))
            {
                dmm.Start();
                // The user clicks the tool bar's calibration button.
                DevComponents.DotNetBar.ButtonItem btn = (DevComponents.DotNetBar.ButtonItem)r.Get("btnCali");
                Assert.True(btn.Enabled);
                typeof(DevComponents.DotNetBar.BaseItem).GetMethod("RaiseClick", DevTreeFrame.Flags).Invoke(btn, null);
                NwCaliUI.NwCaliUI wnd = (NwCaliUI.NwCaliUI)r.Get("_nwCaliUIWnd");
                Assert.True(wnd != null && wnd.Visible);
                try
                {
                    // The calibration settings: one voltage segment, 10 % to 90 % of the range; the
                    // accuracy of the voltage only.
                    CaliSystemConfig config = DevTreeFrame.Field<CaliSystemConfig>(wnd, "_configCali");
                    config.CaliSegmGather_1.listCaliSegm.Add(new CaliSegm { SegmID = 1, sType = CailEnum.CaliStype.CV, IsSelect = true, lowValueRatio = 10, HighValueRatio = 90 });
                    config.PrecisDefault = false;
                    config.PrecTypeSel = new CaliTypeSelect { bCV = true, bDV = false, bCC = false, bDC = false };
                    config.ToolWaitTime = config.VoltOutputWait = config.ChlSwitchWaitTime = 0;
                    config.RetestWaitTimeInter = 50;
                    // The frame's server and device, channel 1, the meter beside the device, the file.
                    DevTreeFrame.Field<TextBox>(wnd, "txtServerIP").Text = r.Options.IP;
                    DevTreeFrame.Field<ComboBox>(wnd, "cmbDevType").SelectedItem = (Common.DevType.type)r.Options.DevType;
                    DevTreeFrame.Field<NumericUpDown>(wnd, "numDevID").Value = r.Options.DevID;
                    DevTreeFrame.Field<TextBox>(wnd, "txtMultIP").Text = r.Options.IP;
                    DevTreeFrame.Field<TextBox>(wnd, "txtExport").Text = strExport;
                    DevTreeFrame.Field<Button>(wnd, "btnStart").PerformClick();
                    Thread run = DevTreeFrame.Field<Thread>(wnd, "_threadCali");
                    Assert.True(DevTreeFrame.Pump(() => !run.IsAlive, 120000));
                    DevTreeFrame.Pump(() => false, 200);

                    string strLog = string.Join("\n", DevTreeFrame.Field<ListBox>(wnd, "lstLog").Items.Cast<string>());
                    // Readings taken by the meter, the K/B of the channel written to its board, the
                    // accuracy checked within tolerance and both files exported.
                    Assert.Contains(dmm.Commands, c => c.StartsWith("READ?"));
                    Assert.True(r.Server.Device.CaliData.ContainsKey("0-0"), strLog);
                    List<CaliGridDate> result = (List<CaliGridDate>)DevTreeFrame.Field<DataGridView>(wnd, "gridResult").DataSource;
                    Assert.NotEmpty(result);
                    Assert.DoesNotContain(result, c => c.bError);
                    Assert.True(File.Exists(strExport) && File.Exists(strAccuracy), strLog);
                }
                finally
                {
                    foreach (Client c in DevTreeFrame.Field<List<Client>>(wnd, "_listClient"))
                    {
                        c.Dispose();
                    }
                    File.Delete(strExport);
                    File.Delete(strAccuracy);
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
