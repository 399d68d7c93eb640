namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// The FTS's answer to a tray's process finish: the MES complete result of each cell.
        /// </summary>
        public class FTSProcessFinish : FTSRet
        {
            public FTSProcessFinish()
            {
                completeSfcArrayData = new List<WebReference_complete.completeSfcArrayData>();
            }

            public List<WebReference_complete.completeSfcArrayData> completeSfcArrayData { get; set; }
        }
    }
}
