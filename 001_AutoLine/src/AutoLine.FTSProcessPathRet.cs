namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The FTS's answer to a tray's process (step) file query: the step file's path and the
        /// step.
        /// </summary>
        public class FTSProcessPathRet : FTSRet
        {
            public string processFilePath { get; set; }

            public string processStep { get; set; }
        }
    }
}
