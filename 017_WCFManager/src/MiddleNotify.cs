/*
 * Hosts a net.tcp WCF service and forwards calls to whoever subscribes to its events. A lazily
 * created singleton owns one ServiceHost. OpenWcfService closes any existing host, builds a new
 * one with an unsecured TCP binding and very large quotas, adds one or two contracts at the same
 * address, and opens it. ColseWCFService closes and clears that host. The forwarding methods raise
 * events: TrayPutOK does not wait, while the others run the handler and block for its result, or
 * return a default value when nothing is subscribed.
 */
using System;
using System.Collections.Generic;
using Common;
using Bramedor.BTS.Service;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BatMes;
using BatMes.Service.Device.Fc;
using Newtonsoft.Json;
using BatMes.Service.SDK;

namespace WCFManager
{
    public class MiddleNotify
    {
        /// <summary>
        /// Single shared instance, created the first time Instance is read.
        /// </summary>
        private static MiddleNotify mInstance = null;
        private static readonly object syncLock = new object();
        /// <summary>
        /// Set true only after a host has opened successfully, and reset by ColseWCFService.
        /// </summary>
        bool _IsStart = false;


        public static MiddleNotify Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once the instance exists,
                // and the inner check stops two threads that both saw null from creating two
                // instances.
                if (mInstance == null)
                {
                    lock (syncLock)
                    {
                        if (mInstance == null)
                        {
                            mInstance = new MiddleNotify();
                        }
                    }
                }
                return mInstance;
            }
        }

        /// <summary>
        /// 是否启动该WCF服务
        /// </summary>
        public bool IsStartWCFServer
        {
            get
            {
                // With no host this reports false whatever the flag holds.
                if (serviceHost == null)
                    return false;
                return _IsStart;
            }
        }

        /// <summary>
        /// 启动该WCF服务
        /// </summary>
        /// <param name="WCFBatteryBaseAddress"></param>
        /// <param name="WCFBatteryServiceAddress"></param>
        /// <returns></returns>
        public bool StartWcfService(string WCFBatteryBaseAddress, string WCFBatteryServiceAddress, byte nTransferMode = 0)
        {
            try
            {
                // IBTSInterface is hosted as the service class, with IBTSService and IFcService as
                // its two contracts; any exception is logged and reported as false.
                return OpenWcfService(typeof(IBTSInterface), typeof(Bramedor.BTS.Service.IBTSService), typeof(BatMes.Service.Device.Fc.IFcService),
                    WCFBatteryBaseAddress, WCFBatteryServiceAddress, nTransferMode);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WCF服务启动失败:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 通过启动该WCF服务
        /// </summary>
        /// <param name="NativeServiceMethodType">本机BTSSerivce类（指reference.cs文件映射的类）</param>
        /// <param name="NativeServiceInterfaceType">IBTSService接口类型</param>
        /// <param name="RemoteServiceInterfaceType">远程IBTSInterface接口类型</param>
        /// <param name="WCFBatteryBaseAddress">WCF服务基地址：schema://ip:port/serviceName</param>
        /// <param name="WCFBatteryServiceAddress">WCF节点：schema://ip:port/serviceName</param>
        public bool OpenWcfService(Type NativeServiceMethodType, Type NativeServiceInterfaceType, Type RemoteServiceInterfaceType,
                                  string WCFBatteryBaseAddress, string WCFBatteryServiceAddress, byte nTransferMode = 0)
        {
            try
            {
                System.Uri baseAddress = null;
                // A malformed address throws here, before the running host is touched, so a bad
                // address leaves the current service in place and returns false.
                baseAddress = new System.Uri(WCFBatteryBaseAddress);
                if (serviceHost != null)
                {
                    // The old host is closed first so it releases the listening address before the
                    // new host binds to it.
                    serviceHost.Close();
                }

                // The first type must be a concrete class implementing the contracts, because the
                // host creates instances of it for incoming calls.
                serviceHost = new System.ServiceModel.ServiceHost(NativeServiceMethodType, new Uri[] { baseAddress });
                System.ServiceModel.NetTcpBinding nettcpban = new System.ServiceModel.NetTcpBinding();
                // No transport security, so clients connect without credentials or encryption.
                nettcpban.Security.Mode = System.ServiceModel.SecurityMode.None;
                // Timeouts are close 1 min 10 s, open 1 min 15 s, receive 1 min 20 s and send 1
                // min 30 s; on this sessionful binding the receive timeout also drops a connection
                // left idle that long.
                nettcpban.CloseTimeout = new TimeSpan(0, 1, 10);
                nettcpban.OpenTimeout = new TimeSpan(0, 1, 15);
                nettcpban.ReceiveTimeout = new TimeSpan(0, 1, 20);
                nettcpban.SendTimeout = new TimeSpan(0, 1, 30);
                // Every size and reader quota is raised to Int32.MaxValue (2147483647), so large
                // messages are not rejected by the binding's default limits.
                nettcpban.MaxBufferSize = Int32.MaxValue;
                nettcpban.MaxReceivedMessageSize = 2147483647;
                nettcpban.MaxBufferPoolSize = 2147483647;
                nettcpban.ReaderQuotas.MaxDepth = Int32.MaxValue;
                nettcpban.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
                nettcpban.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
                nettcpban.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
                nettcpban.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
                // 1 selects Streamed, 2 StreamedRequest, 3 StreamedResponse; 0 and any other
                // value, such as 7, fall through to Buffered.
                switch (nTransferMode)
                {
                    case 0:
                    default:
                        nettcpban.TransferMode = TransferMode.Buffered;
                        break;
                    case 1:
                        nettcpban.TransferMode = TransferMode.Streamed;
                        break;
                    case 2:
                        nettcpban.TransferMode = TransferMode.StreamedRequest;
                        break;
                    case 3:
                        nettcpban.TransferMode = TransferMode.StreamedResponse;
                        break;
                }

                // A relative endpoint address is resolved against the base address given to the
                // host.
                serviceHost.AddServiceEndpoint(NativeServiceInterfaceType, nettcpban, WCFBatteryServiceAddress);
                // A null second type means only one contract is exposed; otherwise both contracts
                // share one binding and address.
                if (RemoteServiceInterfaceType != null)
                {
                    serviceHost.AddServiceEndpoint(RemoteServiceInterfaceType, nettcpban, WCFBatteryServiceAddress);
                }

                // Adds metadata publishing over HTTP GET to the host's behaviors.
                ServiceMetadataBehavior serviceMetadataBehavior = new ServiceMetadataBehavior();
                serviceMetadataBehavior.HttpGetEnabled = true;
                serviceHost.Description.Behaviors.Add(serviceMetadataBehavior);

                // If Open throws, _IsStart is not set and the method returns false after logging.
                serviceHost.Open();
                LogFile.LogHit("WCF服务启动成功.");
                _IsStart = true;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("OpenWcfService Exception:" + ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// Shared by open, close and IsStartWCFServer; null means no host exists.
        /// </summary>
        ServiceHost serviceHost;

        /// <summary>
        /// 关闭WCF服务
        /// </summary>
        public bool ColseWCFService()
        {
            try
            {
                // Calling this with no host only clears the flag and still returns true.
                if (serviceHost != null)
                {
                    serviceHost.Close();
                    LogFile.LogHit("Wcf 停止服务");
                    // Clearing the field makes IsStartWCFServer report false from now on.
                    serviceHost = null;
                }
                _IsStart = false;
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("Wcf 异常停止:{0}", e));
                return false;
            }
        }

        #region 事件
        /// <summary>
        /// 托盘上料成功，调用此方法
        /// </summary>
        public event Action<int, string, int, int> OnTrayInDone;
        /// <summary>
        /// Act工艺产品上料完成
        /// </summary>
        /// <param name="FixID">治具编号</param>
        /// <param name="trayCode">托盘号</param>
        /// <param name="opsID">工序编号</param>
        public void TrayPutOK(int FixID, string trayCode, int opsID, int times)
        {
            if (OnTrayInDone != null)
            {
                // BeginInvoke queues the handler on a thread-pool thread, so this returns without
                // waiting for it to finish.
                OnTrayInDone.BeginInvoke(FixID, trayCode, opsID, times, null, null);
            }
        }
        /// <summary>
        /// The subscriber's return value becomes the result of GetStartinfo.
        /// </summary>
        public event Func<TestSetting, ServiceResult> GetStartTestInfo;
        /// <summary>
        /// Act转发过来启动设备的参数
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ServiceResult GetStartinfo(TestSetting info)
        {
            // Without a subscriber the caller gets a newly constructed ServiceResult.
            if (GetStartTestInfo != null)
            {
                // EndInvoke right after BeginInvoke blocks until the handler finishes and rethrows
                // any exception it raised, so the effect is a synchronous call made on another
                // thread.
                IAsyncResult result = GetStartTestInfo.BeginInvoke(info, null, null);
                return GetStartTestInfo.EndInvoke(result);
            }
            else
                return new ServiceResult();
        }

        /// <summary>
        /// Handled the same way as GetStartTestInfo, for MES results.
        /// </summary>
        public event Func<Bramedor.BTS.Service.TELLETIA.MesResult, ServiceResult> GetActScanReslut;
        public ServiceResult GetReslut(Bramedor.BTS.Service.TELLETIA.MesResult info)
        {
            if (GetActScanReslut != null)
            {
                var result = GetActScanReslut.BeginInvoke(info, null, null);
                return GetActScanReslut.EndInvoke(result);
            }
            else
                return new ServiceResult();
        }
        /// <summary>
        /// The handler is typed to return ServiceResult, but HeartBeat casts the result to
        /// ServiceResult&lt;int&gt;, so it must actually return that subtype.
        /// </summary>
        public event Func<int, ServiceResult> GetActScanHeartBeat;
        /// <summary>
        /// Act 获取系统状态
        /// </summary>
        /// <param name="beatCount"></param>
        /// <returns></returns>
        public ServiceResult<int> HeartBeat(int beatCount)
        {
            if (GetActScanHeartBeat != null)
            {
                var result = GetActScanHeartBeat.BeginInvoke(beatCount, null, null);
                // The caller waits for the handler; a result of any other type throws
                // InvalidCastException here.
                return (ServiceResult<int>)GetActScanHeartBeat.EndInvoke(result);
            }
            else
                return new ServiceResult<int>();

        }

        /// <summary>
        /// As with the heartbeat, the handler must return a ServiceResult&lt;Dictionary&lt;string,
        /// CellInfo&gt;&gt;, or the cast in CellsInfo fails.
        /// </summary>
        public event Func <ServiceResult> GetActScanTempInfo;
        public ServiceResult<Dictionary<string, CellInfo>> CellsInfo()
        {
            if (GetActScanTempInfo != null)
            {
                var result = GetActScanTempInfo.BeginInvoke(null, null);
                return (ServiceResult<Dictionary<string, CellInfo>>)GetActScanTempInfo.EndInvoke(result);
            }
            else
                return new ServiceResult<Dictionary<string, CellInfo>>();

        }

        /// <summary>
        /// Takes and returns plain strings.
        /// </summary>
        public event Func<string, string> GetStart;
        public string GetDataInfo(string str)
        {
            // With no subscriber the method returns the literal text "false" and does not return
            // null.
            if (GetStart != null)
            {
                var result = GetStart.BeginInvoke(str, null, null);
                return GetStart.EndInvoke(result);
            }
            else
                return "false";

        }

        #endregion
    }
}
