using Network;

namespace WpfCommon
{
    /// <summary>
    /// The server connection the WPF client works with (the device tree, the channel panel and the
    /// right-menu utilities read it); null until the client has picked a server.
    /// </summary>
    public partial class RuntimeData
    {
        /// <summary>
        /// 当前服务器客户端
        /// </summary>
        public static IClient CurrClient;
    }
}
