namespace Common
{
    /// <summary>
    /// The log of the cell production line (MiniCell) window.
    /// </summary>
    public class LogMiniCell : LogFile
    {
        private static LogMiniCell _instance;
        private static readonly object _instanceLock = new object();

        public static new LogMiniCell GetInstance()
        {
            if (null == _instance)
            {
                lock (_instanceLock)
                {
                    if (null == _instance)
                    {
                        _instance = new LogMiniCell();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// The program log's name followed by "MiniCell", while this log was not opened itself.
        /// </summary>
        protected override string DefaultName
        {
            get { return LogFile.GetInstance().LogFileName + "MiniCell"; }
        }
    }
}
