namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// The FTS's answer to the trays-by-row query: the trays (containers) of the row.
        /// </summary>
        public class FTSRowTrayInfoRet : FTSRet
        {
            public List<AssembleInfo> containers { get; set; }
        }
    }
}
