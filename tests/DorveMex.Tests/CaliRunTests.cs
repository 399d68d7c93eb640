using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Cail;
using Common.Log;
using DorveMex.BLL;
using Network;
using Xunit;

namespace DorveMex.Tests
{
    /// <summary>
    /// The calibration window as the client's calibration button opens it (MainFrame.MenuButtons.cs
    /// btnCali_Click), run on a channel against the BtsServer and multimeter stand-ins.
    /// </summary>
    [Collection("Multimeter port 5025")]
    public class CaliRunTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static bool PumpUntil(Func<bool> done, int timeoutMs)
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

        // What the meter sees on the channel: the voltage of the code its board was set to.
        private static double SetValue(BtsServer.BtsServer server)
        {
            BtsServer.SimDevice.CaliStep step;
            lock (server.Device.CaliSteps)
            {
                if (!server.Device.CaliSteps.TryGetValue("0-0", out step))
                {
                    return 0;
                }
            }
            double volt = step.Value * BtsServer.XwjService.VoltRange / 65536.0;
            // Between 3 V and 4 V the channel is 20 mV above what its board shows (not linear, so
            // the K/B of the 0.5 V and 4.5 V points cannot take it out).
            return volt > 3 && volt < 4 ? volt + 0.02 : volt;
        }

        // A stand-in server on a free port (its device at the address given) and a client of it
        // that has the device's channel map.
        internal static void WithServer(string strDevIP, DevType.type devType, Action<BtsServer.BtsServer, Client> job)
        {
            WithServer(strDevIP, devType, 1, job);
        }

        internal static void WithServer(string strDevIP, DevType.type devType, int units, Action<BtsServer.BtsServer, Client> job)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            options.Units = units;
            options.DevIP = strDevIP;
            options.DevType = (byte)devType;
            BlockingCollection<NetEvent> events = new BlockingCollection<NetEvent>();
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                client.OnLineMsg += e => events.Add(e);
                try
                {
                    client.Start();
                    NetEvent ev;
                    do
                    {
                        Assert.True(events.TryTake(out ev, 20000));
                    }
                    while (ev.MsgType != NetEvent.type.updateChlMap);
                    job(server, client);
                }
                finally
                {
                    client.Dispose();
                }
            }
        }

        [Fact]
        public void BringingTheDevicesOnlineReadsEachBoxsRangesAndCalibrationInformation()
        {
            // The device at its own address on the network (the server skips the loopback one).
            // The devices brought online are those of type PC (CaliOnline asks the client for them).
            WithServer("192.0.2.10", DevType.type.PC, (server, client) =>
            {
                List<string> log = new List<string>();
                CaliOnline online = new CaliOnline(new List<Client> { client }, new CaliSystemConfig());
                online.actLogEvent += str => log.Add(str);
                online.StartOnline_AllDev();

                // The box of the device's one lower machine: its ranges (5 V, 10 A either way) and its
                // calibration information, each answered (nothing failed in the log).
                CailBox box = client.LookForBox(DevType.type.PC, server.Options.DevID).Single();
                Assert.Equal(5.0, box.CVRangeHigh[0]);
                Assert.Equal(10.0, box.CCRangeHigh[0]);
                Assert.Equal(10.0, box.DCRangeHigh[0]);
                Assert.NotNull(box.CaliTime);
                Assert.Equal(8, log.Count);
            });
        }

        [Fact]
        public void TheWireSequenceCheckFlagsAnAuxChannelWiredToAnotherChannel()
        {
            WithServer(null, (DevType.type)new BtsServer.ServerOptions().DevType, 2, (server, client) =>
            {
                // Lower machine 1 holds the module's channels (and the tool), lower machine 2 the aux
                // channels; aux channel 1 is wired to the tool's channel 1, aux channel 2 to its channel 3.
                List<Client> clients = new List<Client> { client };
                CaliFunction caliFunction = new CaliFunction(clients, 11);
                DevType.type devType = (DevType.type)server.Options.DevType;
                CailBox module = client.GetCailBox(devType, server.Options.DevID, 0);
                CailBox aux = client.GetCailBox(devType, server.Options.DevID, 1);
                foreach (CailBox box in new[] { module, aux })
                {
                    Assert.True(caliFunction.GetBoxBaseInfo(box));
                    Assert.True(caliFunction.GetBoxVoltBaseInfo(box, 0));
                }
                module.boxType = CailEnum.BoxType.UUT;
                aux.boxType = CailEnum.BoxType.CaliAux;
                server.Device.AuxWires["1-0"] = "0-0";
                server.Device.AuxWires["1-1"] = "0-2";
                CaliSystemConfig config = new CaliSystemConfig { AuxEquipAdjustMode = CailEnum.AuxAutoCali.Voltage, ToolWaitTime = 0, VoltOutputWait = 0, ChlSwitchWaitTime = 0 };
                Dictionary<string, CailBox> dicToolBox = new Dictionary<string, CailBox> { { module.ToString(), module }, { aux.ToString(), module } };

                LineSequence2 line = new LineSequence2(clients, config, caliFunction, new AuxTemperatureRunTests.Tips());
                line.StartLine(new List<CaliChannel> { client.GetCailChannel(module, 0), client.GetCailChannel(module, 1), client.GetCailChannel(aux, 0), client.GetCailChannel(aux, 1) },
                    dicToolBox, new List<CaliChannel>());

                // The module's channels read their 4 V back; the aux channel on the wrong wire reads none.
                Assert.Equal(new[] { 4.0, 4.0 }, line.listCaliGridDate.Select(c => Math.Round(c.VolSampleValue, 2)));
                Assert.Equal(new[] { 4.0, 0.0 }, line.listCaliGridDate.Select(c => Math.Round(c.AuxVolSampleValue, 2)));
                Assert.Equal(new[] { "", Common.Resource.Resource.WireSeqTextError }, line.listCaliGridDate.Select(c => c.strErr));
            });
        }

        [Fact]
        public void TheCaliButtonsWindowAdjustsAChannelAgainstTheMeterAndExportsTheResult()
        {
            string strExport = Path.Combine(Path.GetTempPath(), "calirun_" + Guid.NewGuid().ToString("N") + ".xlsx");
            string strAccuracy = strExport.Replace(".xlsx", "_Accuracy.xlsx");
            WithServer(null, (DevType.type)new BtsServer.ServerOptions().DevType, (server, client) =>
            {
                using (Multimeter.Multimeter dmm = new Multimeter.Multimeter(IPAddress.Loopback, 5025, () => SetValue(server)))
                {
                    dmm.Start();
                    // As btnCali_Click: the window is made and shown; the server's client is the frame's.
                    NwCaliUI.NwCaliUI wnd = new NwCaliUI.NwCaliUI("BTS", SysConfigParam.Language_Tpye.English);
                    try
                    {
                        wnd.Show();
                        Field<List<Client>>(wnd, "_listClient").Add(client);
                        // The calibration settings: the accuracy of the voltage only.
                        CaliSystemConfig config = Field<CaliSystemConfig>(wnd, "_configCali");
                        config.PrecisDefault = false;
                        config.PrecTypeSel = new CaliTypeSelect { bCV = true, bDV = false, bCC = false, bDC = false };
                        config.ToolWaitTime = config.VoltOutputWait = config.ChlSwitchWaitTime = 0;
                        config.RetestWaitTimeInter = 50;
                        Field<ComboBox>(wnd, "cmbDevType").SelectedItem = (DevType.type)server.Options.DevType;
                        Field<NumericUpDown>(wnd, "numDevID").Value = server.Options.DevID;
                        Field<TextBox>(wnd, "txtExport").Text = strExport;
                        Field<Button>(wnd, "btnStart").PerformClick();
                        Thread run = Field<Thread>(wnd, "_threadCali");
                        Assert.True(PumpUntil(() => !run.IsAlive, 120000));
                        PumpUntil(() => false, 200);

                        string strLog = string.Join("\n", Field<ListBox>(wnd, "lstLog").Items.Cast<string>());
                        // The K/B of the voltage points read by the meter is written to the channel's board.
                        Assert.True(server.Device.CaliData.ContainsKey("0-0"), strLog);

                        // The accuracy check shown: 7 % to 100 % of the 5 V range, the meter's readings
                        // beside the board's, and only the point the meter reads 20 mV above flagged.
                        List<CaliGridDate> result = (List<CaliGridDate>)Field<DataGridView>(wnd, "gridResult").DataSource;
                        Assert.Equal(new[] { 0.35, 1, 2.25, 3.5, 5 }, result.Select(c => c.SetValue));
                        Assert.Equal(new[] { 3.5 }, result.Where(c => c.bError).Select(c => c.SetValue));
                        Assert.Equal(Common.Resource.Resource.JudgmentExceedsAccuracy, result.Single(c => c.bError).strErr);
                        Assert.Equal(3.52, result.Single(c => c.bError).MeterValue, 3);

                        // Exported: the adjustment to the file given, the accuracy check beside it.
                        Assert.True(File.Exists(strExport), strLog);
                        Assert.True(File.Exists(strAccuracy), strLog);
                    }
                    finally
                    {
                        wnd.AllowDispose = true;
                        wnd.Dispose();
                        File.Delete(strExport);
                        File.Delete(strAccuracy);
                    }
                }
            });
        }
    }

    /// <summary>
    /// The aux channels' temperature calibration against the temperature calibration tool (TCP 8080,
    /// so in the collection of the tool's own test, which listens there too).
    /// </summary>
    [Collection("Test collection for DorveMex.Tests.TemperatureCaliToolTests")]
    public class AuxTemperatureRunTests
    {
        internal class Tips : ITipLog
        {
            public void SendTip(Leaver leaver, string strMsg)
            {
            }
        }

        [Fact]
        public void EachTemperaturePointIsTheAuxChannelsReadingAndOneMoreThanADegreeOffIsFlagged()
        {
            CaliRunTests.WithServer(null, (DevType.type)new BtsServer.ServerOptions().DevType, (server, client) =>
            {
                TcpListener tool = new TcpListener(IPAddress.Loopback, 8080);
                tool.Start();
                try
                {
                    List<Client> clients = new List<Client> { client };
                    CaliFunction caliFunction = new CaliFunction(clients, 9);
                    CailBox box = client.GetCailBox((DevType.type)server.Options.DevType, server.Options.DevID, 0);
                    Assert.True(caliFunction.GetBoxBaseInfo(box));
                    Assert.True(caliFunction.GetBoxTemperatureValue(box));
                    box.conTempIP = "127.0.0.1";
                    // The probe of channel 2 is at 24.6 degrees C; the points set are 25 and 60.
                    server.Device.AuxTemps["0-1"] = 24.6;
                    CaliSystemConfig config = new CaliSystemConfig { precisionSelectType = CailEnum.SelectType.Custom, RetestWaitTimeInter = 0, ChlSwitchWaitTime = 0 };
                    foreach (double point in new[] { 25.0, 60.0 })
                    {
                        config.listPrecisionPointCustom.Add(new PrecisionPoint { CaliStepType = CaliType.eStepType.Temp, IsSelect = true, dValue = point });
                    }

                    AuxTemperatureCali cali = new AuxTemperatureCali(clients, config, caliFunction, new Tips());
                    cali.StartLine(new List<CaliChannel> { client.GetCailChannel(box, 1) }, box);

                    Assert.Equal(new[] { 24.6, 24.6 }, cali.listCaliGridDate.Select(c => Math.Round(c.ShowValue, 1)));
                    Assert.Equal(new[] { false, true }, cali.listCaliGridDate.Select(c => c.bError));
                }
                finally
                {
                    tool.Stop();
                }
            });
        }
    }
}
