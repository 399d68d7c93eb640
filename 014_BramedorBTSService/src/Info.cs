/*
 * Creates WCF service hosts that always listen on net.tcp and, when an HTTP address is given, also
 * on basic HTTP with published metadata, and turns TrayType and StepType values into Chinese
 * display labels. CalibrationInfo and TrayInfo are data contracts whose DataMember properties
 * serialize under their own property names, so renaming a property changes the wire format.
 * CreateWcfHost only configures the host; the caller must open it and later close it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    [DataContract]
    public class CalibrationInfo
    {
        [DataMember]
        public string[] ToolingCodes { get; set; }

        [DataMember]
        public string ToolingIP { get; set; }

        [DataMember]
        public string MeterCode { get; set; }

        [DataMember]
        public string MeterIP { get; set; }
    }

    [DataContract]
    public class TrayInfo
    {
        [DataMember]
        public string TrayCode { get; set; }

        [DataMember]
        public Dictionary<int, string> Batteries { get; set; }
    }

    public static class Tools
    {
        /// <summary>
        /// tcpUrl becomes the host's only base address, so relative endpoint addresses resolve
        /// against it. A malformed URL throws from the Uri constructor before any endpoint is
        /// added.
        /// </summary>
        public static System.ServiceModel.ServiceHost CreateWcfHost(Type contractType, Type implementationType, string tcpUrl, string httpUrl = null)
        {
            System.ServiceModel.Description.ServiceMetadataBehavior metaBehavior = null;
            System.ServiceModel.BasicHttpBinding basicHttpBinding = null;
            Uri tcp = new Uri(tcpUrl);
            System.ServiceModel.ServiceHost host = new System.ServiceModel.ServiceHost(implementationType, new Uri[] { tcp });

            // A null or empty httpUrl skips the HTTP endpoint, the HTTP GET metadata page and the
            // mex endpoint, which leaves a net.tcp-only host.
            if (!string.IsNullOrEmpty(httpUrl))
            {
                Uri http = new Uri(httpUrl);
                metaBehavior = new System.ServiceModel.Description.ServiceMetadataBehavior()
                {
                    HttpGetEnabled = true,
                    HttpGetUrl = new Uri(httpUrl)
                };
                host.Description.Behaviors.Add(metaBehavior);
                basicHttpBinding = new System.ServiceModel.BasicHttpBinding();
                basicHttpBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.None;
                host.AddServiceEndpoint(contractType, basicHttpBinding, httpUrl);
                // The relative address "mex" resolves against the net.tcp base address, so this
                // metadata endpoint listens at tcpUrl followed by /mex.
                host.AddServiceEndpoint(typeof(System.ServiceModel.Description.IMetadataExchange), System.ServiceModel.Description.MetadataExchangeBindings.CreateMexTcpBinding(), "mex");
            }

            System.ServiceModel.NetTcpBinding netTcpBinding = new System.ServiceModel.NetTcpBinding();
            // Buffered transfer, the NetTcpBinding default, requires MaxBufferSize to equal
            // MaxReceivedMessageSize, so both are int.MaxValue; the long 2147483647L below is the
            // same number.
            netTcpBinding.MaxBufferSize = int.MaxValue;
            netTcpBinding.MaxBufferPoolSize = 2147483647L;
            netTcpBinding.MaxReceivedMessageSize = 2147483647L;
            // Transport security is off here, and a client such as WcfClient must also use
            // SecurityMode.None or the connection fails.
            netTcpBinding.Security.Mode = System.ServiceModel.SecurityMode.None;
            host.AddServiceEndpoint(contractType, netTcpBinding, tcpUrl);

            return host;
        }

        /// <summary>
        /// The method has the same name as the enum it converts. Inside Tools the bare name
        /// TrayType would bind to this method rather than the enum, so the case labels spell out
        /// Bramedor.BTS.Service.TrayType. Any value without a case, such as an out-of-range cast
        /// int, yields string.Empty.
        /// </summary>
        public static string TrayType(TrayType trayType)
        {
            switch (trayType)
            {
                case Bramedor.BTS.Service.TrayType.Normal:
                    return "普通";
                case Bramedor.BTS.Service.TrayType.Calibration:
                    return "校准工装";
                case Bramedor.BTS.Service.TrayType.Clean:
                    return "清洁工装";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Follows the same pattern as TrayType: Unknow still maps to a non-empty label, while any
        /// unmapped value returns string.Empty.
        /// </summary>
        public static string StepType(StepType stepType)
        {
            switch (stepType)
            {
                case Bramedor.BTS.Service.StepType.Unknow:
                    return "未知";
                case Bramedor.BTS.Service.StepType.Rest:
                    return "搁置";
                case Bramedor.BTS.Service.StepType.Ocv:
                    return "测量开路电压";
                case Bramedor.BTS.Service.StepType.Dcir:
                    return "测量直流内阻";
                case Bramedor.BTS.Service.StepType.ChargeCurrent:
                    return "恒流充电";
                case Bramedor.BTS.Service.StepType.DischargeCurrent:
                    return "恒流放电";
                case Bramedor.BTS.Service.StepType.ChargeVoltage:
                    return "恒压充电";
                case Bramedor.BTS.Service.StepType.DischargeVoltage:
                    return "恒压放电";
                case Bramedor.BTS.Service.StepType.ChargeCurrentVoltage:
                    return "恒流恒压充电";
                case Bramedor.BTS.Service.StepType.DischargeCurrentVoltage:
                    return "恒流恒压放电";
                case Bramedor.BTS.Service.StepType.ChargePower:
                    return "恒功率充电";
                case Bramedor.BTS.Service.StepType.DischargePower:
                    return "恒功率放电";
                case Bramedor.BTS.Service.StepType.ChargeResistance:
                    return "恒阻充电";
                case Bramedor.BTS.Service.StepType.DischargeResistance:
                    return "恒阻放电";
                default:
                    return string.Empty;
            }
        }
    }
}
