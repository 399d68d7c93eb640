namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The CTE interface's answer to an upload (OfflineUploadData, WipTest): result ("FAIL"
        /// rejects) and message. 004's HWMBStartUpWnd keeps the same answer as a nested class.
        /// </summary>
        [System.Serializable]
        public class ResultValue
        {
            public string result { get; set; }

            public string msg { get; set; }
        }
    }
}
