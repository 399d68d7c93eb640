using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Common;
using Common.Cail;
using Common.Resource;
using DorveMex.BLL;
using Network;
using Xunit;

namespace DorveMex.Tests
{
    /// <summary>
    /// Manual calibration of a channel through the server (the BtsServer stand-in): the channel is
    /// taken, set to the point and sampled; the reading is judged against the meter value typed in,
    /// or a low and a high point give the channel's K/B, which is written to its board.
    /// </summary>
    public class ManualCaliTests
    {
        private static void WithServer(Action<BtsServer.BtsServer, List<Client>, CaliFunction, CaliChannel> job)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            options.Units = 1;
            DevType.type devType = (DevType.type)options.DevType;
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
                    NetEvent e;
                    DateTime end = DateTime.Now.AddSeconds(20);
                    do
                    {
                        Assert.True(events.TryTake(out e, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)));
                    }
                    while (e.MsgType != NetEvent.type.updateChlMap);

                    // The box's base information and its 5 V range, read as it comes online.
                    List<Client> clients = new List<Client> { client };
                    CaliFunction caliFunction = new CaliFunction(clients, 7);
                    CailBox box = client.GetCailBox(devType, options.DevID, 0);
                    Assert.True(caliFunction.GetBoxBaseInfo(box));
                    Assert.True(caliFunction.GetBoxVoltBaseInfo(box, 0));
                    Assert.True(caliFunction.GetCaliInfo(box));
                    CaliChannel chl = new CaliChannel(devType, options.DevID, 1);
                    chl.Box = box;
                    job(server, clients, caliFunction, chl);
                }
                finally
                {
                    client.Dispose();
                }
            }
        }

        [Fact]
        public void AManualCheckSamplesTheSetPointAndFlagsAMeterOutOfTolerance()
        {
            WithServer((server, clients, caliFunction, chl) =>
            {
                CaliSystemConfig config = new CaliSystemConfig { VoltOutputWait = 0, RetestWaitTimeInter = 50 };
                ManualCaliAccuracy manual = new ManualCaliAccuracy(clients, config, caliFunction, new DefaultCaliInfo());
                BlockingCollection<double> readings = new BlockingCollection<double>();
                manual.actSamplValues = c => readings.Add(c.ShowValue);

                CaliGridDate cgd = CaliCallMethod.GetInitCaliDate(chl, null, 0, 0, CaliType.CHG_VOLT, 3.0);
                manual.Run(cgd);
                double reading;
                Assert.True(readings.TryTake(out reading, 20000));
                manual.Stop(chl);

                Assert.Equal(3.0, reading, 3);
                cgd.MeterValue = 3.0;
                Assert.Equal("", manual.CalculatePrec(cgd));
                cgd.MeterValue = 3.02;
                Assert.Equal(Resource.JudgmentExceedsAccuracy, manual.CalculatePrec(cgd));
            });
        }

        [Fact]
        public void AManualAdjustmentWritesTheKBOfItsTwoPointsToTheBoard()
        {
            WithServer((server, clients, caliFunction, chl) =>
            {
                CaliSystemConfig config = new CaliSystemConfig { VoltOutputWait = 0, RetestWaitTimeInter = 50 };
                ManualEquipAdjust adjust = new ManualEquipAdjust(clients, config, caliFunction, new DefaultCaliInfo());
                BlockingCollection<double> readings = new BlockingCollection<double>();
                adjust.actSamplValues = c => readings.Add(c.ShowValue);
                ManualEquipAdjustData data = new ManualEquipAdjustData
                {
                    lowCaliDate = CaliCallMethod.GetInitCaliDate(chl, null, null, 0, 0, CaliType.CHG_VOLT, CailEnum.PointLoc.Low, 1.0),
                    highCaliDate = CaliCallMethod.GetInitCaliDate(chl, null, null, 0, 0, CaliType.CHG_VOLT, CailEnum.PointLoc.High, 4.0),
                };

                double reading;
                adjust.RunLow(data);
                Assert.True(readings.TryTake(out reading, 20000));
                adjust.Stop(chl);
                // Stop aborts the sampling thread without waiting for it, and RunHigh starts its own only once that one has ended.
                ((Thread)typeof(ManualEquipAdjust).GetField("_threadSampling", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(adjust)).Join(20000);
                adjust.RunHigh(data);
                do
                {
                    Assert.True(readings.TryTake(out reading, 20000));
                }
                while (reading < 2.0);
                adjust.Stop(chl);

                // The meter (typed in) reads 2 mV above at the low point and 8 mV above at the high.
                data.lowCaliDate.MeterValue = 1.002;
                data.highCaliDate.MeterValue = 4.008;
                adjust.CalculateKB(data);

                // The board of the channel holds the K/B sets written (measurement and output), and
                // the calibration information read back names who calibrated it.
                Assert.Equal(2, server.Device.CaliData[chl.xwjIndex + "-" + (chl.ChlID - 1)].Count);
                Assert.Equal("admin", chl.Box.CaliPerson);
            });
        }
    }
}
