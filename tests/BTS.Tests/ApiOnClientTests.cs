using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using BTS.PipeAPI;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The API for other programs on the running client: a started MainFrame on the BtsServer stand-in, with the
    /// managers MainFrame_Load starts when the registration allows it (the gate stays: the test starts them as
    /// MainFrame_Load does, with the frame's client list and settings). The frame's own window routes the devices'
    /// start replies back to the API caller that asked.
    /// </summary>
    public class ApiOnClientTests
    {
        const string Head = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><bts version=\"1.0\">";

        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static bool PumpUntil(Func<bool> done, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (done())
                {
                    return true;
                }
                System.Threading.Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// A program's call blocks until the client answers; meanwhile the frame's window thread (this one) is pumped.
        /// </summary>
        static T Pumped<T>(Func<T> call, int timeoutMs = 60000)
        {
            Task<T> task = Task.Run(call);
            Assert.True(PumpUntil(() => task.IsCompleted, timeoutMs), "no answer");
            return task.Result;
        }

        /// <summary>
        /// The stand-in and a shown MainFrame logged in to it (MainFrameTests' start), with its first channel online
        /// and a one-step charge file.
        /// </summary>
        sealed class RunningClient : IDisposable
        {
            public readonly BtsServer.ServerOptions Options = new BtsServer.ServerOptions();
            public readonly BtsServer.BtsServer Server;
            public readonly MainFrame Frame;
            public readonly Client Client;
            public readonly Channel Chl;
            public readonly string StepPath = Path.Combine(Path.GetTempPath(), "ApiOnClient" + Guid.NewGuid().ToString("N") + ".xml");

            public RunningClient(DevType.type devType = DevType.type.None)
            {
                Options.Port = FreePort();
                Options.Units = 1;
                Options.RtPeriodMs = 200;
                if (devType != DevType.type.None)
                {
                    Options.DevType = (byte)devType;
                }
                Server = new BtsServer.BtsServer(Options);
                Server.Start();
                Frame = new MainFrame(false, false);
                Frame.Show();
                Client = Frame.DicClient["127.0.0.1"];
                Client.Port = Options.Port.ToString();
                // No ATL protection file here: none is merged into an API start.
                Frame.SysConfig.sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.AdvancedNone;
                Channel chl = null;
                Assert.True(PumpUntil(() => (chl = Client.LookForChls((DevType.type)Options.DevType, Options.DevID).OrderBy(c => c.ChlID).FirstOrDefault()) != null
                    && chl.IsOnline && chl.WorkType == (uint)BTSPLUS.TChStatus.esIdle), "channel not online");
                Chl = chl;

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
                Assert.True(XmlStep.SaveStepFile(StepPath, step, "test"));
            }

            public bool WaitWork(BTSPLUS.TChStatus status)
            {
                return PumpUntil(() => Chl.WorkType == (uint)status, 20000);
            }

            public string ChlXml(string name, string text)
            {
                return string.Format("<{0} ip=\"127.0.0.1\" devtype=\"{1}\" devid=\"{2}\" subdevid=\"{3}\" chlid=\"{4}\">{5}</{0}>",
                    name, (int)Chl.DevType, Chl.DevID, Chl.UnitID + 1, Chl.ChlID + 1, text);
            }

            public string ListXml(string cmd, string element, string text)
            {
                return Head + "<cmd>" + cmd + "</cmd><list count=\"1\">" + ChlXml(element, text) + "</list></bts>";
            }

            public void Dispose()
            {
                Frame.Dispose();
                Server.Dispose();
                File.Delete(StepPath);
            }
        }

        static PacketBase Answer(string xml)
        {
            PacketBase answer = new PacketBase();
            answer.Decode(xml);
            return answer;
        }

        static string PipeCall(NamedPipeClientStream pipe, string xml)
        {
            byte[] data = Encoding.UTF8.GetBytes(xml);
            pipe.Write(data, 0, data.Length);
            pipe.Flush();
            byte[] buf = new byte[409600];
            int n = pipe.Read(buf, 0, buf.Length);
            return Encoding.UTF8.GetString(buf, 0, n);
        }

        /// <summary>
        /// The pipe API as MainFrame_Load starts it (PipeApiManager.Start with the frame's clients and settings), on a
        /// pipe name of its own.
        /// </summary>
        sealed class PipeApi : IDisposable
        {
            readonly PipeApiManager _api = new PipeApiManager();
            readonly string _name = "BramedorBtsAPI" + Guid.NewGuid().ToString("N");
            public readonly NamedPipeClientStream Pipe;

            public PipeApi(RunningClient running)
            {
                _api.Start(running.Frame.DicClient, running.Frame.SysConfig, _name);
                Pipe = new NamedPipeClientStream(".", _name, PipeDirection.InOut);
                Pipe.Connect(10000);
            }

            public PacketBase Call(string xml)
            {
                return Answer(Pumped(() => PipeCall(Pipe, xml)));
            }

            public void Dispose()
            {
                Pipe.Dispose();
                _api.Stop();
                File.Delete(Path.Combine(Common.BTS.ConfigDir(), _name + ".ini"));
            }
        }

        [Fact]
        public void PipeClientReadsTheRunningClientsDevicesAndStartsAndStopsAChannel()
        {
            using (RunningClient running = new RunningClient())
            using (PipeApi api = new PipeApi(running))
            {
                PacketBase devInfo = api.Call(Head + "<cmd>getdevinfo</cmd></bts>");
                Assert.Equal("getdevinfo_resp", devInfo.Cmd);
                Assert.Contains("127.0.0.1", devInfo.XmlDoc.OuterXml);

                PacketBase status = api.Call(running.ListXml("getchlstatus", "status", "true"));
                Assert.Equal("--", status.XmlDoc.SelectSingleNode("/bts/list/status").InnerText);

                // The start's reply from the device reaches the pipe through the frame's window.
                PacketBase start = api.Call(running.ListXml("start", "start", running.StepPath));
                Assert.Equal("ok", start.XmlDoc.SelectSingleNode("/bts/list/start").InnerText);
                Assert.True(running.WaitWork(BTSPLUS.TChStatus.esTesting), "not testing: " + running.Chl.WorkType);
                status = api.Call(running.ListXml("getchlstatus", "status", "true"));
                // (Common's WorkType gives running and working one number, so a running channel reads "pause".)
                Assert.NotEqual("--", status.XmlDoc.SelectSingleNode("/bts/list/status").InnerText);

                PacketBase stop = api.Call(running.ListXml("stop", "stop", "true"));
                Assert.Equal("stop_resp", stop.Cmd);
                Assert.True(running.WaitWork(BTSPLUS.TChStatus.esPause), "not paused: " + running.Chl.WorkType);
            }
        }
    }
}
