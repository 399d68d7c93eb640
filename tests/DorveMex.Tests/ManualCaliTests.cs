using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Common;
using Common.Cail;
using Common.Resource;
using DorveMex.BLL;
using Network;
using Xunit;

namespace DorveMex.Tests
{
    /// <summary>
    /// A manual accuracy check of a channel through the server (the BtsServer stand-in): the channel is
    /// taken, set to the point and sampled; the reading is judged against the meter value typed in.
    /// </summary>
    public class ManualCaliTests
    {
        [Fact]
        public void AManualCheckSamplesTheSetPointAndFlagsAMeterOutOfTolerance()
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

                    // The box's 5 V range, as its base information gives it when it comes online.
                    CailBox box = client.GetCailBox(devType, options.DevID, 0);
                    box.CVRangeHigh[0] = 5.0;
                    box.CurrRangeNum = 1;
                    CaliChannel chl = new CaliChannel(devType, options.DevID, 1);
                    chl.Box = box;
                    CaliSystemConfig config = new CaliSystemConfig { VoltOutputWait = 0, RetestWaitTimeInter = 50 };
                    List<Client> clients = new List<Client> { client };
                    ManualCaliAccuracy manual = new ManualCaliAccuracy(clients, config, new CaliFunction(clients, 7), new DefaultCaliInfo());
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
                }
                finally
                {
                    client.Dispose();
                }
            }
        }
    }
}
