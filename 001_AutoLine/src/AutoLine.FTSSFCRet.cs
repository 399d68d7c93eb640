namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// The FTS's answer to a tray's cell (SFC) time query: one entry per cell.
        /// </summary>
        public class FTSSFCRet : FTSRet
        {
            public List<SFCTimeInfo> sfcArray { get; set; }
        }
    }
}
