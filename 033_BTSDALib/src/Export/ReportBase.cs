namespace BTSDALib.Export
{
    /// <summary>
    /// A report written from an opened test into ReportPath, telling its progress as it goes.
    /// </summary>
    public abstract class ReportBase
    {
        /// <summary>
        /// What is told how far a report has come: nPos of nTotal.
        /// </summary>
        public interface IProgress
        {
            void UpdateProgress(int nPos, int nTotal);
        }

        /// <summary>
        /// The file the report is written to.
        /// </summary>
        public string ReportPath = string.Empty;
    }
}
