namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// The FTS's answer to a fixture's apply (applyGroupDisconnectPress ...): the trays
        /// (containers) it approved.
        /// </summary>
        public class FTSApplyRet : FTSRet
        {
            public List<TrayContainerInfo> approvedList { get; set; }
        }
    }
}
