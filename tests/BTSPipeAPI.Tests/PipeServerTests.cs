/*
 * Runs the pipe API end to end: a BtsServer on a free local port serves one device, a Client logs
 * in to it, and PipeApiManager listens on a uniquely named pipe. The test connects to that pipe,
 * writes XML commands and reads the answers back with PacketBase. The client's online messages are
 * queued, so the test can wait for the channel's state to change after start and stop. A second
 * test checks that an unknown command ends the connection instead of leaving the reader blocked.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using BTS.PipeAPI;
using Common;
using Network;
using Xunit;

namespace BTSPipeAPI.Tests
{
    /// <summary>
    /// A program talking to the running client through its named pipe: the client (logged in to
    /// the BtsServer stand-in on 127.0.0.1) answers getdevinfo, getchlstatus, start and stop.
    /// </summary>
    public class PipeServerTests
    {
        /// <summary>
        /// Every command sent here is this prefix plus a cmd element and the closing bts tag.
        /// </summary>
        const string Head = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><bts version=\"1.0\">";

        /// <summary>
        /// Binding to port 0 lets the system pick an unused port, which is read back and released
        /// for the server to take.
        /// </summary>
        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Takes events until one matches or the time runs out, returning null on timeout; events
        /// that do not match are consumed and lost. Math.Max keeps the wait at zero or more, since
        /// TryTake treats -1 as waiting forever and rejects other negative values.
        /// </summary>
        static NetEvent WaitFor(BlockingCollection<NetEvent> events, Func<NetEvent, bool> match, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            NetEvent e;
            while (events.TryTake(out e, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)))
            {
                if (match(e))
                {
                    return e;
                }
            }
            return null;
        }

        /// <summary>
        /// Takes whatever a single Read returns as the whole answer, so the reply must arrive
        /// within one read of at most 409600 bytes.
        /// </summary>
        static PacketBase Call(NamedPipeClientStream pipe, string xml)
        {
            byte[] data = Encoding.UTF8.GetBytes(xml);
            pipe.Write(data, 0, data.Length);
            pipe.Flush();
            byte[] buf = new byte[409600];
            int n = pipe.Read(buf, 0, buf.Length);
            PacketBase answer = new PacketBase();
            answer.Decode(Encoding.UTF8.GetString(buf, 0, n));
            return answer;
        }

        /// <summary>
        /// Splits the client's channel number into the one-based unit and channel of the command,
        /// eight channels per unit: ChlID 11 gives subdevid 2 and chlid 3.
        /// </summary>
        static string ChlXml(string name, Channel chl, string text)
        {
            return string.Format("<{0} ip=\"127.0.0.1\" devtype=\"{1}\" devid=\"{2}\" subdevid=\"{3}\" chlid=\"{4}\">{5}</{0}>",
                name, (int)chl.DevType, chl.DevID, (chl.ChlID - 1) / 8 + 1, (chl.ChlID - 1) % 8 + 1, text);
        }

        [Fact]
        public void PipeClientReadsDevicesAndStatusAndStartsAndStopsAChannel()
        {
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = FreePort();
            options.Units = 1;
            options.RtPeriodMs = 200;
            BlockingCollection<NetEvent> events = new BlockingCollection<NetEvent>();
            string pipeName = "BtsApiTest" + Guid.NewGuid().ToString("N");
            string stepPath = Path.Combine(Path.GetTempPath(), pipeName + ".xml");

            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                // Every online message is queued here and WaitFor drains the queue, so a wait only
                // sees events that came after the previous wait returned.
                client.OnLineMsg += e => events.Add(e);
                // As the client's main window does: a start's reply goes back to the pipe that asked.
                client.OnLineMsg += e =>
                {
                    if (e.MsgType == NetEvent.type.successSendStart && e.Msg4 is ApiManagerBase)
                    {
                        ((ApiManagerBase)e.Msg4).OnActionResult(e.Msg2, true);
                    }
                };
                PipeApiManager api = new PipeApiManager();
                try
                {
                    client.Start();
                    // Proceeds only after real-time data listing at least one channel have come
                    // in, so the lookup below finds the device's channels.
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.RecRtData && ((List<Channel>)e.Msg1).Count > 0, 20000));
                    // Picks the lowest-numbered channel of the device the server was given.
                    Channel chl = client.LookForChls((DevType.type)options.DevType, options.DevID).OrderBy(c => c.ChlID).First();

                    // No ATL protection is merged into a single start (no protection file here).
                    SysConfigParam config = new SysConfigParam();
                    config.sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.AdvancedNone;
                    // The client is keyed by its server IP, the same ip each command's channel
                    // carries.
                    api.Start(new Dictionary<string, Client> { { "127.0.0.1", client } }, config, pipeName);
                    using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut))
                    {
                        pipe.Connect(10000);

                        PacketBase devInfo = Call(pipe, Head + "<cmd>getdevinfo</cmd></bts>");
                        Assert.Equal("getdevinfo_resp", devInfo.Cmd);
                        Assert.Contains("127.0.0.1", devInfo.XmlDoc.OuterXml);

                        PacketBase status = Call(pipe, Head + "<cmd>getchlstatus</cmd><list count=\"1\">" + ChlXml("status", chl, "true") + "</list></bts>");
                        Assert.Equal("getchlstatus_resp", status.Cmd);
                        Assert.Equal(1, status.XmlDoc.SelectNodes("/bts/list/status").Count);

                        // A constant-current charge at 0.5 with cutoff 4.2 and time limit 3600,
                        // then END, saved to the temp file whose path the start command carries as
                        // its text.
                        Step step = new Step();
                        StepItem item = new StepItem(StepType.type.CCChg);
                        item.StepID = 1;
                        item.Limit.limitCurr = "0.5";
                        item.Limit.cutoffVolt = "4.2";
                        item.Limit.limitTime = "3600";
                        step.ListStep.Add(item);
                        StepItem end = new StepItem(StepType.type.END);
                        end.StepID = 2;
                        step.ListStep.Add(end);
                        Assert.True(XmlStep.SaveStepFile(stepPath, step, "test"));

                        PacketBase start = Call(pipe, Head + "<cmd>start</cmd><list count=\"1\">" + ChlXml("start", chl, stepPath) + "</list></bts>");
                        Assert.Equal("start_resp", start.Cmd);
                        Assert.Equal("ok", start.XmlDoc.SelectSingleNode("/bts/list/start").InnerText);
                        // The predicate reads the client's own Channel object, not the event, so
                        // it holds once incoming data have set its WorkType to testing.
                        Assert.True(WaitFor(events, e => e.MsgType == NetEvent.type.RecRtData
                            && chl.WorkType == (uint)BTSPLUS.TChStatus.esTesting, 20000) != null, "not testing: " + chl.WorkType);

                        PacketBase stop = Call(pipe, Head + "<cmd>stop</cmd><list count=\"1\">" + ChlXml("stop", chl, "true") + "</list></bts>");
                        Assert.Equal("stop_resp", stop.Cmd);
                        // A stop through the pipe leaves the channel paused, not idle.
                        Assert.True(WaitFor(events, e => e.MsgType == NetEvent.type.RecRtData
                            && chl.WorkType == (uint)BTSPLUS.TChStatus.esPause, 20000) != null, "not paused by the stop: " + chl.WorkType + " " + stop.XmlDoc.OuterXml);

                        // A start naming a step file that is not there is answered, as failed.
                        PacketBase bad = Call(pipe, Head + "<cmd>start</cmd><list count=\"1\">" + ChlXml("start", chl, stepPath + ".missing") + "</list></bts>");
                        Assert.Equal("start_resp", bad.Cmd);
                        Assert.Equal("false", bad.XmlDoc.SelectSingleNode("/bts/list/start").InnerText);
                    }
                }
                finally
                {
                    // The manager is stopped before the client is disposed and the step file
                    // removed, whether or not the asserts passed.
                    api.Stop();
                    client.Dispose();
                    File.Delete(stepPath);
                }
            }
        }

        [Fact]
        public void ACommandThePipeDoesNotKnowClosesTheConnectionInsteadOfLeavingItWaiting()
        {
            string pipeName = "BtsApiTest" + Guid.NewGuid().ToString("N");
            PipeApiManager api = new PipeApiManager();
            try
            {
                // No clients and default settings: the unknown command needs no device.
                api.Start(new Dictionary<string, Client>(), new SysConfigParam(), pipeName);
                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut))
                {
                    pipe.Connect(10000);
                    byte[] data = Encoding.UTF8.GetBytes(Head + "<cmd>nosuchcmd</cmd></bts>");
                    pipe.Write(data, 0, data.Length);
                    pipe.Flush();
                    // A read that returns 0 bytes means the other end closed the pipe; the
                    // 10-second wait keeps the test from hanging if it never does.
                    var read = pipe.ReadAsync(new byte[4096], 0, 4096);
                    Assert.True(read.Wait(10000), "the pipe neither answered nor closed");
                    Assert.Equal(0, read.Result);
                }
            }
            finally
            {
                api.Stop();
            }
        }
    }
}
