namespace Common
{
    /// <summary>
    /// The calibration log: the calibration part's errors and hints, in a file of its own.
    /// </summary>
    public class LogNC : LogFile
    {
        private static LogNC _instance;
        private static readonly object _instanceLock = new object();

        public static new LogNC GetInstance()
        {
            if (null == _instance)
            {
                lock (_instanceLock)
                {
                    if (null == _instance)
                    {
                        _instance = new LogNC();
                    }
                }
            }
            return _instance;
        }

        public static new void LogErr(string strMsg)
        {
            GetInstance().Write("ERR", strMsg);
        }

        public static new void LogHit(string strMsg)
        {
            GetInstance().Write("HIT", strMsg);
        }

        /// <summary>
        /// The program log's name followed by "NC", while this log was not opened itself.
        /// </summary>
        protected override string DefaultName
        {
            get { return LogFile.GetInstance().LogFileName + "NC"; }
        }
    }
}
