namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The FTS's answer to startSfc: whether the tray's cells may start (statusCode 0).
        /// </summary>
        public class FTSCellStartRet : FTSRet
        {
        }
    }
}
