namespace Common
{
    /// <summary>
    /// The log of the negative-pressure calibration.
    /// </summary>
    public class LogNegaPress : LogFile
    {
        private static LogNegaPress _instance;
        private static readonly object _instanceLock = new object();

        public static new LogNegaPress GetInstance()
        {
            if (null == _instance)
            {
                lock (_instanceLock)
                {
                    if (null == _instance)
                    {
                        _instance = new LogNegaPress();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// The program log's name followed by "NegaPress", while this log was not opened itself.
        /// </summary>
        protected override string DefaultName
        {
            get { return LogFile.GetInstance().LogFileName + "NegaPress"; }
        }

        public static void LogError(string strMsg)
        {
            GetInstance().Write("ERR", strMsg);
        }

        public static new void LogHit(string strMsg)
        {
            GetInstance().Write("HIT", strMsg);
        }
    }
}
