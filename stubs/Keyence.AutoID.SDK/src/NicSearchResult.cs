// Stands in for Keyence.AutoID.SDK.NicSearchResult (barcode reader SDK): a network interface of
// this computer that readers can be searched on.
namespace Keyence.AutoID.SDK
{
    public partial class NicSearchResult
    {
        public NicSearchResult(string nicName, string nicIpAddr)
        {
            NicName = nicName;
            NicIpAddr = nicIpAddr;
        }

        public string NicName { get; private set; }

        public string NicIpAddr { get; private set; }
    }
}
