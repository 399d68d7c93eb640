namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A channel's output row saved to the database: tray, NG reason, remarks and end time.
        /// </summary>
        public class SaveToOutputSingleInfo
        {
            public string TrayCode { get; set; }

            public string strChlNgReason { get; set; }

            public string strChlRemarks { get; set; }

            public string strEndTime { get; set; }
        }
    }
}
