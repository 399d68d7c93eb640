namespace Common
{
    /// <summary>
    /// The temperature calibration log: the temperature tool's readings and hints, in a file of its own.
    /// </summary>
    public class LogNCTemp : LogFile
    {
        private static LogNCTemp _instance;
        private static readonly object _instanceLock = new object();

        public static new LogNCTemp GetInstance()
        {
            if (null == _instance)
            {
                lock (_instanceLock)
                {
                    if (null == _instance)
                    {
                        _instance = new LogNCTemp();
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
        /// The program log's name followed by "NCTemp", while this log was not opened itself.
        /// </summary>
        protected override string DefaultName
        {
            get { return LogFile.GetInstance().LogFileName + "NCTemp"; }
        }
    }
}
