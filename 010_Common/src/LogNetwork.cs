namespace Common
{
    /// <summary>
    /// The network log: connections and packets to the servers.
    /// </summary>
    public class LogNetwork : LogFile
    {
        private static LogNetwork _instance;
        private static readonly object _instanceLock = new object();

        public static new LogNetwork GetInstance()
        {
            if (null == _instance)
            {
                lock (_instanceLock)
                {
                    if (null == _instance)
                    {
                        _instance = new LogNetwork();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// The program log's name followed by "NetWork", while this log was not opened itself.
        /// </summary>
        protected override string DefaultName
        {
            get { return LogFile.GetInstance().LogFileName + "NetWork"; }
        }
    }
}
