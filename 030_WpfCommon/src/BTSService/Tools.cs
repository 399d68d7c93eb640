using System.Net.NetworkInformation;

namespace BTSService
{
    /// <summary>
    /// Checks the calibration and shop services are asked behind.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// Whether the machine has a network connection that is up (the services are asked only
        /// then).
        /// </summary>
        public static bool IsConnectInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
