using Network;
using WpfCommon;

namespace WpfBTS.ViewModel
{
    /// <summary>
    /// The log search of the main window's search box (shown in WinSearchDataPopup): it searches
    /// the logs of the server the client works with now.
    /// </summary>
    public class SearchDataViewModel
    {
        /// <summary>
        /// The server connection the search was opened for.
        /// </summary>
        public IClient Client { get; private set; }

        /// <summary>
        /// Called before the popup opens: when the client has moved to another server
        /// (RuntimeData.CurrClient) since the last search, the search follows it.
        /// </summary>
        public void CheckClientChanged()
        {
            if (!ReferenceEquals(Client, RuntimeData.CurrClient))
            {
                Client = RuntimeData.CurrClient;
            }
        }
    }
}
