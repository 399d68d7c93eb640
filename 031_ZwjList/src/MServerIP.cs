/*
 * Changes a device's network settings in two UDP steps. It first picks a local Ethernet IPv4
 * address whose first three octets match the device's address. It then sends the device a search
 * packet and blocks on a ManualResetEvent. The reply arrives on the Udp receive thread, where the
 * handler decodes it, sends a modify packet and signals the event. The device and local addresses
 * are kept in fields so that the handler can read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Common;
using Common.Resource;

namespace ZwjList
{
    public class MServerIP
    {
        /// <summary>
        /// 信息回传委托
        /// </summary>
        public Action<string> actLog;

        /// <summary>
        /// 拿锁超时时间，单位为“毫秒”
        /// </summary>
        public int millisecondsTimeout { get; set; } = 2000;

        /// <summary>
        /// Resets the event, then waits for ReleaseLock; returns true if the reply handler
        /// signalled in time and false on timeout. ModifySerIp passes the property value (2000 ms
        /// by default), not this parameter's default.
        /// </summary>
        public bool StartLock(int millisecondsTimeout=1000)
        {
            _manualEvent.Reset();
            return _manualEvent.WaitOne(millisecondsTimeout);
        }

        private void ReleaseLock()
        {
            _manualEvent.Set();
        }

        /// <summary>
        /// Starts signalled; each StartLock call clears it before waiting.
        /// </summary>
        private ManualResetEvent _manualEvent = new ManualResetEvent(true);
        /// <summary>
        /// Created on the first ModifySerIp call and reused afterwards, so the handler is
        /// subscribed only once.
        /// </summary>
        private Udp udp;


        /// <summary>
        /// 修改壳体扫描结果
        /// </summary>
        /// <param name="zwjIP">壳体的IP</param>
        public bool ModifySerIp(string zwjIP)
        {
            // Stored for UDPReceiveEventMethod, which runs later on another thread.
            _zwjIP = zwjIP;

            // Fails early when no local Ethernet address shares the device's segment, because no
            // reply could be routed back.
            _locatIP = GetSameNetworkSegmentIP(zwjIP);
            if (string.IsNullOrWhiteSpace(_locatIP))
            {
                actLog?.Invoke(
                    string.Format(Resource1.GetTheDeviceIpLocalIpSameNetworkSegmentIsEmpty
                   , zwjIP));
                return false;
            }


            if (udp == null)
            {
                // Binds local port 8389; outgoing packets go to port 9999 in Udp.
                udp = new Udp(8389);
                udp.ClientAppEvent += UDPReceiveEventMethod;
            }

            List<byte> Data = new List<byte>();
            com2net com = new com2net();
            // A fresh com2net is used per call, so the search carries an all-zero destination MAC.
            com.EncodeSearch(Data);
            udp.Send(Data.ToArray(), zwjIP);
            return StartLock(millisecondsTimeout);
        }
        string _zwjIP = "";
        string _locatIP = "";

        /// <summary>
        /// strIp is not checked, so any datagram reaching port 8389 is decoded as the device's
        /// reply.
        /// </summary>
        private void UDPReceiveEventMethod(byte[] msg, string strIp)
        {
            com2net com = new com2net();
            com.DecodeValue(msg);
            set(com, _zwjIP, _locatIP);
            // Wakes the thread blocked in StartLock once the modify packet has been handed to a
            // send thread.
            ReleaseLock();
        }

        /// <summary>
        /// With the arguments passed by the handler, locatIP holds the device address and serverIP
        /// the local address. The modify packet therefore carries those as its two IP fields and is
        /// sent back to the device.
        /// </summary>
        private void set(com2net com, string locatIP, string serverIP)
        {
            List<byte> Data = new List<byte>();
            com.EncodeModify(Data, locatIP, serverIP);
            udp.Send(Data.ToArray(), locatIP);
        }

        /// <summary>
        /// 返回外网侧的IP地址，用于改造壳体的通讯IP
        /// </summary>
        /// <returns></returns>
        private string GetSameNetworkSegmentIP(string strIP)
        {
            var list = GetAllNetworkIP();
            var currSegment = GetNetworkSegment(strIP);
            var rslt = list.Where(f => GetNetworkSegment(f) == currSegment).ToList();//找到相同网段的内网侧IP
            if (rslt.Count > 0)
                return rslt[0];
            return "";
        }

        private string GetNetworkSegment(string strIP)
        {
            // Fewer than three dot-separated parts give "", which no local IPv4 address can match.
            var ip = strIP.Split('.');
            if (ip.Length >= 3)
                return $"{ip[0]}.{ip[1]}.{ip[2]}";
            return "";
        }

        /// <summary>
        /// 获取所有可用网络内网侧的IP列表
        /// </summary>
        /// <returns></returns>
        private List<string> GetAllNetworkIP()
        {
            var addrs = new List<string>();
            var allInterface = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            foreach (var interfaceNetwork in allInterface)
            {
                // Only Ethernet adapters are considered, so Wi-Fi and loopback interfaces are
                // skipped.
                if (interfaceNetwork.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet)
                {
                    var unicastIPAddress = interfaceNetwork.GetIPProperties().UnicastAddresses;
                    foreach (var unicast in unicastIPAddress)
                    {
                        // Only IPv4 addresses are kept, matching the three-octet segment
                        // comparison.
                        if (unicast.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            addrs.Add(unicast.Address.ToString());
                        }
                    }
                }
            }
            return addrs;
        }


    }
}
