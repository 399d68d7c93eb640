/*
 * Runs the service end to end in one process. MiddleNotify starts its WCF host on two free
 * loopback ports, and a WcfClient calls TestReady over net.tcp. The engine handler subscribed to
 * GetStartTestInfo supplies the answer, echoing the tray code in Message so the test can tell its
 * own reply apart.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Bramedor.BTS.Service;
using WCFManager;
using Xunit;

namespace BramedorBTSService.Tests
{
    public class MiddleNotifyTests
    {
        /// <summary>
        /// Asks the OS for a free loopback port by binding to port 0, reads the port it was given,
        /// then stops the listener so the service can bind that port.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The dispatcher sends its test setting: TestReady over net.tcp reaches 017's IBTSInterface,
        /// which hands it through MiddleNotify to the engine's handler and returns that handler's answer.
        /// </summary>
        [Fact]
        public void TestReadyReachesTheEngineThroughMiddleNotify()
        {
            string baseAddress = "http://127.0.0.1:" + FreePort() + "/BTSService";
            string serviceAddress = "net.tcp://127.0.0.1:" + FreePort() + "/BTSService";
            Func<TestSetting, ServiceResult> handler = s => new ServiceResult { Code = ResultCode.Success, Message = s.TrayCode };
            MiddleNotify.Instance.GetStartTestInfo += handler;
            try
            {
                Assert.True(MiddleNotify.Instance.StartWcfService(baseAddress, serviceAddress));
                Assert.True(MiddleNotify.Instance.IsStartWCFServer);

                WcfClient<IBTSService> client = new WcfClient<IBTSService>(serviceAddress);
                ServiceResult result = client.UseService(s => s.TestReady(new TestSetting { TrayCode = "T-01" }));

                Assert.Equal(ResultCode.Success, result.Code);
                Assert.Equal("T-01", result.Message);
            }
            finally
            {
                // MiddleNotify.Instance is shared, so the handler is unhooked and the host closed
                // even when an assertion fails; no subscriber or open port is left behind for
                // other tests.
                MiddleNotify.Instance.GetStartTestInfo -= handler;
                MiddleNotify.Instance.ColseWCFService();
            }
        }
    }
}
