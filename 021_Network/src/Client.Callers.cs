using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using static Common.Version;

namespace Network
{
    /// <summary>
    /// Client members that the parts built on a newer client (004, 027) call and this folder's
    /// files lack.
    /// </summary>
    public partial class Client
    {
        /// <summary>
        /// The newest feature date this client's server checks know (AllowUpgradeBmsCommTimeAdjacentInterval).
        /// The features below came with later server firmware; their own cut-over dates are not in
        /// this repository, so a firmware dated after this one is taken to carry them.
        /// </summary>
        private static readonly DateTime NewestKnownFeatureDate = new DateTime(2021, 6, 17);

        /// <summary>
        /// A client for the server at strIP that names its connection type, as a client that
        /// replaces another one is built (MainFrame, MainUc).
        /// </summary>
        public Client(string strIP, DevType.type clientType, ClientVersion ver, bool bStart)
            : base(strIP, clientType, null, (UInt16)ver, bStart)
        {
            _version = (UInt16)ver;
        }

        /// <summary>
        /// The logged-in user's name.
        /// </summary>
        public string CurrUserName
        {
            get { return StrChg.ByteToStr(_currUserInfo.User, true).TrimEnd('\0'); }
        }

        /// <summary>
        /// The server's TCP port (OnLine.SvrPort).
        /// </summary>
        public string Port
        {
            get { return SvrPort; }
            set { SvrPort = value; }
        }

        /// <summary>
        /// Whether the server carries CAN FD data.
        /// </summary>
        public bool AllowCanFD
        {
            get { return IsNewerServer(); }
        }

        /// <summary>
        /// Whether the server continues several history tests on one channel.
        /// </summary>
        public bool AllowMultContinue
        {
            get { return IsNewerServer(); }
        }

        /// <summary>
        /// Whether the server serves external device converters (adapters).
        /// </summary>
        public bool AllowAdapter
        {
            get { return IsNewerServer(); }
        }

        /// <summary>
        /// Whether the server takes the DBC 2000 signal set.
        /// </summary>
        public bool AllowDBC2000
        {
            get { return IsNewerServer(); }
        }

        /// <summary>
        /// The devices of this server wired to the external device converter (adapter) at strIP.
        /// </summary>
        public List<Device> LookForAllConnectZwj(string strIP)
        {
            return LookForAllDev().Where(dev => !string.IsNullOrWhiteSpace(dev.AdapterZwjIp) && dev.AdapterZwjIp == strIP).ToList();
        }

        /// <summary>
        /// The converter (adapter) device at strIP among the devices of all servers, or null.
        /// </summary>
        public static Device LookForAdapterZwj(Dictionary<string, Client> dicClient, string strIP)
        {
            if (dicClient == null || string.IsNullOrWhiteSpace(strIP))
            {
                return null;
            }
            foreach (Client client in dicClient.Values)
            {
                Device dev = client.LookForAllDev().FirstOrDefault(d => d.IP == strIP);
                if (dev != null)
                {
                    return dev;
                }
            }
            return null;
        }

        /// <summary>
        /// Version 2048 or later with firmware dated after the newest feature date this client knows.
        /// </summary>
        private bool IsNewerServer()
        {
            try
            {
                if (SvrVersion < 2048)
                {
                    return false;
                }
                return (SvrData - NewestKnownFeatureDate).TotalDays > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
