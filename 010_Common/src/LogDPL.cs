namespace Common
{
    /// <summary>
    /// The log of the DPL exchange (the tray line's process data).
    /// </summary>
    public class LogDPL : LogFile
    {
        private static LogDPL _instance;
        private static readonly object _instanceLock = new object();

        public static new LogDPL GetInstance()
        {
            if (null == _instance)
            {
                lock (_instanceLock)
                {
                    if (null == _instance)
                    {
                        _instance = new LogDPL();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// The program log's name followed by "DPL", while this log was not opened itself.
        /// </summary>
        protected override string DefaultName
        {
            get { return LogFile.GetInstance().LogFileName + "DPL"; }
        }
    }
}
