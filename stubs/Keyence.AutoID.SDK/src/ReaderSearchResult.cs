// Stands in for Keyence.AutoID.SDK.ReaderSearchResult (barcode reader SDK): one reader that
// answered a search. The search ends with a result whose IpAddress is empty.
namespace Keyence.AutoID.SDK
{
    public class ReaderSearchResult
    {
        public ReaderSearchResult(string ipAddress, string readerModel, string readerName)
        {
            IpAddress = ipAddress ?? string.Empty;
            ReaderModel = readerModel ?? string.Empty;
            ReaderName = readerName ?? string.Empty;
        }

        public string IpAddress { get; private set; }

        public string ReaderModel { get; private set; }

        public string ReaderName { get; private set; }
    }
}
