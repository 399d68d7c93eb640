/*
 * Checks WcfClient against a bare WCF host. The test opens a ServiceHost on a free net.tcp port
 * around a stub IBTSService, sends a heartbeat through the client and expects its own time stamp
 * back. Only Heartbeat is implemented; the other operations throw, so any stray call fails. The
 * host is closed in finally so the port is released even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Bramedor.BTS.Service;
using Bramedor.BTS.Service.TELLETIA;
using Xunit;

namespace BramedorBTSService.Tests
{
    public class WcfClientTests
    {
        /// <summary>
        /// Answers the heartbeat with the time it was sent; the other operations are not used here.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        private class HeartbeatService : IBTSService
        {
            /// <summary>
            /// Returns the caller's time unchanged in Data, so equality with the sent ticks shows
            /// the value crossed the wire both ways.
            /// </summary>
            public ServiceResult<long> Heartbeat(long time)
            {
                return new ServiceResult<long> { Code = ResultCode.Success, Message = "online", Data = time };
            }

            public ServiceResult TestResultWithTelletiaMes(MesResult mesResult)
            {
                throw new NotSupportedException();
            }

            public ServiceResult<Dictionary<string, CellInfo>> CellsInfo()
            {
                throw new NotSupportedException();
            }

            public ServiceResult TestReady(TestSetting testSetting)
            {
                throw new NotSupportedException();
            }

            public ServiceResult TestReadyWithFile(FileSetting fileSetting)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Same port probe as in the service test: the OS picks a free port for port 0, and the
        /// listener is stopped at once to hand that port over.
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
        /// The upper system checks that the BTS is online: a heartbeat over net.tcp through
        /// WcfClient comes back with its time stamp and a success code.
        /// </summary>
        [Fact]
        public void HeartbeatRoundTripsThroughWcfClient()
        {
            string address = "net.tcp://127.0.0.1:" + FreePort() + "/BTSService";
            NetTcpBinding binding = new NetTcpBinding();
            // Transport security is off on the host, so the call succeeds only if WcfClient's
            // channel uses the same security mode.
            binding.Security.Mode = SecurityMode.None;
            // Hosting a ready-made instance needs the InstanceContextMode.Single behaviour on the
            // class; WCF refuses to open such a host otherwise.
            ServiceHost host = new ServiceHost(new HeartbeatService());
            host.AddServiceEndpoint(typeof(IBTSService), binding, address);
            host.Open();
            try
            {
                WcfClient<IBTSService> client = new WcfClient<IBTSService>(address);
                long stamp = DateTime.Now.Ticks;
                ServiceResult<long> result = client.UseService(s => s.Heartbeat(stamp));

                Assert.Equal(ResultCode.Success, result.Code);
                Assert.Equal(stamp, result.Data);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
