namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A tray's information from the dispatcher, kept per fixture (DicTrayInfo).
        /// </summary>
        public class WXTrayInfo
        {
        }
    }
}
