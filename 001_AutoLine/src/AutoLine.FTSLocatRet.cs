namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// The FTS's answer to the trays-by-location query: the trays (containers) at the location.
        /// </summary>
        public class FTSLocatRet : FTSRet
        {
            public List<AssembleInfo> containers { get; set; }
        }
    }
}
