namespace Common
{
    /// <summary>
    /// The log of the local MES exchange.
    /// </summary>
    public class LogMESLocal : LogFile
    {
        private static LogMESLocal _instance;
        private static readonly object _instanceLock = new object();

        public static new LogMESLocal GetInstance()
        {
            if (null == _instance)
            {
                lock (_instanceLock)
                {
                    if (null == _instance)
                    {
                        _instance = new LogMESLocal();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// The program log's name followed by "MESLocal", while this log was not opened itself.
        /// </summary>
        protected override string DefaultName
        {
            get { return LogFile.GetInstance().LogFileName + "MESLocal"; }
        }
    }
}
