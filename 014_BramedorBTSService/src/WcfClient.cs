/*
 * Calls a WCF service over net.tcp with security off and unlimited message quotas. Each UseService
 * call builds a fresh channel factory and channel and tears both down afterwards, so no connection
 * state survives between calls.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;

namespace Bramedor.BTS.Service
{
    public class WcfClient<TService> where TService : class
    {

        private readonly NetTcpBinding ws;
        private readonly string tcpAddress = string.Empty;

        /// <summary>
        /// Leaves the binding null and the address empty; only the other constructor prepares an
        /// instance for UseService.
        /// </summary>
        public WcfClient()
        { }

        public WcfClient(string tcpStr, TransferMode transferMode = TransferMode.Buffered)
        {
            this.tcpAddress = tcpStr;
            ws = new NetTcpBinding();
            //关闭安全模式
            ws.Security.Mode = System.ServiceModel.SecurityMode.None;
            ws.TransferMode = transferMode;
            ws.CloseTimeout = new TimeSpan(0, 1, 0);//连接后关闭的超时时间
            ws.OpenTimeout = new TimeSpan(0, 0, 5);//调用方法后的超时时间（连接用）
            ws.ReceiveTimeout = new TimeSpan(0, 1, 1);//收到响应消息的超时时间
            ws.SendTimeout = new TimeSpan(0, 1, 0);//发送消息响应时间-建立连接后到发送完信息的超时时间

            // Buffered mode requires MaxBufferSize to equal MaxReceivedMessageSize, and both match
            // the host's int.MaxValue.
            ws.MaxBufferSize = Int32.MaxValue;
            ws.MaxReceivedMessageSize = Int32.MaxValue;
            ws.MaxBufferPoolSize = Int32.MaxValue;
            ws.ReaderQuotas.MaxDepth = Int32.MaxValue;
            ws.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            ws.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            ws.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            ws.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
        }

        /// <summary>
        /// Opens the channel before invoking the operation and compiles the expression anew on
        /// every call. An exception from the operation propagates after the finally block runs. A
        /// faulted channel is aborted instead of closed, and if closing throws, both channel and
        /// factory are aborted and the close error is swallowed.
        /// </summary>
        public TReturn UseService<TReturn>(Expression<Func<TService, TReturn>> operation)
        {
            var factory = new ChannelFactory<TService>(ws, tcpAddress);
            TService service = factory.CreateChannel();
            IClientChannel clientChannel = (IClientChannel)service;
            TReturn res;
            try
            {
                clientChannel.Open();
                res = operation.Compile().Invoke(service);
            }
            finally
            {
                try
                {
                    if (clientChannel.State != CommunicationState.Faulted)
                    {
                        clientChannel.Close();
                    }
                    else
                    {
                        clientChannel.Abort();
                    }
                    factory.Close();
                }
                catch
                {
                    clientChannel.Abort();
                    factory.Abort();
                }
            }

            return res;
        }
    }
}
