namespace DBC.Net
{
    /// <summary>
    /// Values the DBC and SMBus definitions share.
    /// </summary>
    public class DBCDefine
    {
        /// <summary>
        /// Display format of an SMBus bit field (BitRegister.nFormat). A string field holds text,
        /// not a number, so the views and the data export skip it (format 10 in the channel views).
        /// </summary>
        public enum DataFormat
        {
            STRING = 10,
        }
    }
}
