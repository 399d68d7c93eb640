namespace BTS9
{
    /// <summary>
    /// A 9-series temperature box's configuration as the client keeps it on the server
    /// (tempbox_config_xml, one per controller and box).
    /// </summary>
    public class TempBoxConfig
    {
        public string ConfigName { get; set; } = string.Empty;

        /// <summary>
        /// The client version that saved it.
        /// </summary>
        public string ClientVer { get; set; } = string.Empty;
    }
}
