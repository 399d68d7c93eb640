using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Common;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The timed pushes InitHZHPThread starts for the start modes that have them, each to the
    /// address its setting gives, here a listener of the test on 127.0.0.1. The start mode is
    /// licensed, so these begin behind the check: the mode is set on the running client's settings.
    /// </summary>
    public class DataPushTests
    {
        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static void StartPushes(RunningFrame r, SystemSet.StartMode mode)
        {
            r.Config.sysSet.StartModee = mode;
            typeof(MainFrame).GetMethod("InitHZHPThread", RunningFrame.Flags).Invoke(r.Frame, null);
        }

        /// <summary>The first request's body that reaches the listener.</summary>
        private static Task<string> FirstPost(HttpListener listener)
        {
            return Task.Run(() =>
            {
                HttpListenerContext ctx = listener.GetContext();
                string body;
                using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                ctx.Response.StatusCode = 200;
                ctx.Response.Close();
                return body;
            });
        }

        /// <summary>
        /// The chemical line's timed push (new format): on a connection to the timing-push address,
        /// every interval one JSON block a BTS-type device, ended by "#$%_": the device and its
        /// online channels (code "dev-unit-chl", idle, one-based cycle, the device's remark).
        /// </summary>
        [Fact]
        public void TheChannelsArePushedPerDeviceToTheTimingPushAddress()
        {
            TcpListener receiver = new TcpListener(IPAddress.Loopback, 0);
            receiver.Start();
            using (RunningFrame r = new RunningFrame(DevType.type.BTS))
            {
                try
                {
                    r.Config.sysSet.TimingPushIP = "127.0.0.1";
                    r.Config.sysSet.TimingPushPort = ((IPEndPoint)receiver.LocalEndpoint).Port;
                    r.Config.sysSet.PushInterval = 1;
                    r.Config.sysSet.IsTimingPushNew = true;
                    r.Config.DicDevRemark[string.Format("127.0.0.1_{0}_{1}", DevType.type.BTS, r.Options.DevID)] = "Cabinet A";
                    StartPushes(r, SystemSet.StartMode.ChemicalLineStyle_DS);

                    Task<string> pushed = Task.Run(() =>
                    {
                        using (TcpClient connection = receiver.AcceptTcpClient())
                        {
                            StringBuilder text = new StringBuilder();
                            byte[] buffer = new byte[4096];
                            NetworkStream stream = connection.GetStream();
                            while (!text.ToString().Contains("#$%_"))
                            {
                                int n = stream.Read(buffer, 0, buffer.Length);
                                if (n <= 0)
                                {
                                    break;
                                }
                                text.Append(Encoding.UTF8.GetString(buffer, 0, n));
                            }
                            return text.ToString();
                        }
                    });
                    Assert.True(RunningFrame.Pump(() => pushed.IsCompleted, 20000), "no push arrived");

                    JObject device = JObject.Parse(pushed.Result.Substring(0, pushed.Result.IndexOf("#$%_")));
                    Channel chl = r.Client.LookForAllChls(DevType.type.BTS)[0];
                    Assert.Equal(chl.DevUid, (uint)device["device"]);
                    Assert.Equal(r.Client.LookForAllChls(DevType.type.BTS).Count, ((JArray)device["channel"]).Count);
                    JObject first = (JObject)((JArray)device["channel"])[0];
                    Assert.Equal(string.Format("{0}-{1}-{2}", chl.DevID, chl.UnitID, chl.ChlID), (string)first["channelCode"]);
                    Assert.Equal(!chl.IsRunning, (bool)first["idle"]);
                    Assert.Equal(chl.Cycle + 1, (uint)first["cycleid"]);
                    Assert.Equal("Cabinet A", (string)first["deviceRemark"]);
                }
                finally
                {
                    // A negative interval ends the push thread at its next wait.
                    r.Config.sysSet.PushInterval = -1;
                    receiver.Stop();
                }
            }
        }

        /// <summary>
        /// The factory style 2 push: SHBYD.ini gives the interval and the channel-status address;
        /// each device's changed statuses are posted there, '$'-joined, a status each channel.
        /// </summary>
        [Fact]
        public void ChannelStatusesArePostedToTheAddressOfSHBYDIni()
        {
            string ini = Path.Combine(Common.BTS.ConfigDir(), "SHBYD.ini");
            string url = string.Format("http://127.0.0.1:{0}/status/", FreePort());
            // The thread has no end: once the test is over, its rounds find no client.
            IniFile.Write(ini, "BTS", "SendTime(ms)", "1000");
            IniFile.Write(ini, "BTS", "ChlStatus", url);
            IniFile.Write(ini, "BTS", "TestData", url + "data/");
            IniFile.Write(ini, "BTS", "StartAndTestID", "0");
            try
            {
                using (HttpListener listener = new HttpListener())
                using (RunningFrame r = new RunningFrame())
                {
                    listener.Prefixes.Add(url);
                    listener.Start();
                    Task<string> post = FirstPost(listener);
                    StartPushes(r, SystemSet.StartMode.li_GallaRexFactoryStyle2);
                    Assert.True(RunningFrame.Pump(() => post.IsCompleted, 30000), "no status posted");

                    string[] statuses = post.Result.Split('$');
                    Assert.Equal(8, statuses.Length);
                    JObject status = JObject.Parse(statuses[0]);
                    Channel chl = r.Client.LookForAllChls()[0];
                    Assert.Equal(Dns.GetHostName() + "_" + chl.DevUid, (string)status["NO"]);
                    Assert.Equal(chl.ChlID.ToString(), (string)status["CHANNEL"]);
                    // The thread keeps its client; without it each round ends at once.
                    typeof(MainFrame).GetField("_currentClient", RunningFrame.Flags).SetValue(r.Frame, null);
                }
            }
            finally
            {
                File.Delete(ini);
                File.Delete(Path.Combine(Common.BTS.ConfigDir(), "SHBYD_ConfigInfo.config"));
            }
        }

        /// <summary>
        /// The factory style push: PRIVIDOR.ini gives the interval; each round the online channels'
        /// states go as one JSON array to the channel-status web service (its proxy's address,
        /// 127.0.0.1).
        /// </summary>
        [Fact]
        public void ChannelStatesGoToTheChannelStatusWebService()
        {
            string ini = Path.Combine(Common.BTS.ConfigDir(), "PRIVIDOR.ini");
            IniFile.Write(ini, "BTS", "SendTime(ms)", "500");
            try
            {
                using (HttpListener listener = new HttpListener())
                using (RunningFrame r = new RunningFrame())
                {
                    listener.Prefixes.Add("http://127.0.0.1:80/");
                    listener.Start();
                    Task<string> post = FirstPost(listener);
                    StartPushes(r, SystemSet.StartMode.li_GallaRexFactoryStyle);
                    Assert.True(RunningFrame.Pump(() => post.IsCompleted, 20000), "nothing posted");

                    string arg = System.Xml.Linq.XDocument.Parse(post.Result).Descendants("arg0").Single().Value;
                    JArray states = JArray.Parse(arg);
                    Assert.Equal(8, states.Count);
                    Channel chl = r.Client.LookForAllChls()[0];
                    Assert.Equal(chl.UnitID + "-" + chl.ChlID, (string)states[0]["channelCode"]);
                    Assert.Equal(chl.IsRunning ? "running" : "idle", (string)states[0]["status"]);
                    // A negative interval ends the push thread at its next wait.
                    IniFile.Write(ini, "BTS", "SendTime(ms)", "-2");
                    System.Threading.Thread.Sleep(1500);
                }
            }
            finally
            {
                File.Delete(ini);
            }
        }
    }
}
