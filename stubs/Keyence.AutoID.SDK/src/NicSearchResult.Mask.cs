// Stands in for Keyence.AutoID.SDK.NicSearchResult.NicIpv4Mask (barcode reader SDK): the IPv4
// subnet mask of the searched interface's address.
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Keyence.AutoID.SDK
{
    public partial class NicSearchResult
    {
        /// <summary>
        /// The subnet mask this computer gives the interface's address (NicIpAddr on NicName);
        /// empty when the interface or the address is gone.
        /// </summary>
        public string NicIpv4Mask
        {
            get
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.Name != NicName)
                    {
                        continue;
                    }
                    foreach (UnicastIPAddressInformation addr in nic.GetIPProperties().UnicastAddresses)
                    {
                        if (addr.Address.AddressFamily == AddressFamily.InterNetwork && addr.Address.ToString() == NicIpAddr)
                        {
                            IPAddress mask = addr.IPv4Mask;
                            return mask == null ? string.Empty : mask.ToString();
                        }
                    }
                }
                return string.Empty;
            }
        }
    }
}
