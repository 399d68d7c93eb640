// Stands in for Keyence.AutoID.SDK.ReaderSearcher (barcode reader SDK): lists this computer's
// network interfaces and searches the readers on the selected one. The search broadcasts the
// text "SEARCH" by UDP to SearchPort from the interface's address; each reader answers with
// "model,name" and is handed to the callback; after SearchTime the callback gets a result
// with an empty IpAddress (search over).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Keyence.AutoID.SDK
{
    public class ReaderSearcher
    {
        public const int SearchPort = 9003;

        private volatile bool _searching;

        /// <summary>How long a search waits for answers, in milliseconds.</summary>
        public int SearchTime { get; set; } = 2000;

        public NicSearchResult SelectedNicSearchResult { get; set; }

        public bool IsSearching
        {
            get { return _searching; }
        }

        /// <summary>The interfaces that are up and have an IPv4 address.</summary>
        public List<NicSearchResult> ListUpNic()
        {
            List<NicSearchResult> list = new List<NicSearchResult>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up)
                {
                    continue;
                }
                foreach (UnicastIPAddressInformation addr in nic.GetIPProperties().UnicastAddresses)
                {
                    if (addr.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        list.Add(new NicSearchResult(nic.Name, addr.Address.ToString()));
                    }
                }
            }
            return list;
        }

        /// <summary>Starts a search in the background; false while one runs.</summary>
        public bool Start(Action<ReaderSearchResult> callback)
        {
            if (_searching)
            {
                return false;
            }
            _searching = true;
            Thread t = new Thread(() => Search(callback)) { IsBackground = true };
            t.Start();
            return true;
        }

        private void Search(Action<ReaderSearchResult> callback)
        {
            try
            {
                IPAddress local = IPAddress.Any;
                if (SelectedNicSearchResult != null)
                {
                    IPAddress.TryParse(SelectedNicSearchResult.NicIpAddr, out local);
                }
                using (UdpClient udp = new UdpClient(new IPEndPoint(local ?? IPAddress.Any, 0)))
                {
                    udp.EnableBroadcast = true;
                    byte[] query = Encoding.ASCII.GetBytes("SEARCH");
                    udp.Send(query, query.Length, new IPEndPoint(IPAddress.Broadcast, SearchPort));
                    DateTime until = DateTime.Now.AddMilliseconds(SearchTime);
                    while (DateTime.Now < until)
                    {
                        int wait = (int)Math.Max(1, (until - DateTime.Now).TotalMilliseconds);
                        udp.Client.ReceiveTimeout = wait;
                        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        byte[] answer;
                        try
                        {
                            answer = udp.Receive(ref from);
                        }
                        catch (SocketException)
                        {
                            break;
                        }
                        string[] parts = Encoding.ASCII.GetString(answer).Trim().Split(',');
                        callback?.Invoke(new ReaderSearchResult(from.Address.ToString(), parts[0], parts.Length > 1 ? parts[1] : string.Empty));
                    }
                }
            }
            catch (SocketException)
            {
            }
            finally
            {
                _searching = false;
                callback?.Invoke(new ReaderSearchResult(string.Empty, string.Empty, string.Empty));
            }
        }
    }
}
