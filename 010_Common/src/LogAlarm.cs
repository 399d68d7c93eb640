namespace Common
{
    /// <summary>
    /// The channel alarm log of the client (its own file beside the program log).
    /// </summary>
    public class LogAlarm : LogFile
    {
        private static LogAlarm _instance;
        private static readonly object _instanceLock = new object();

        public static new LogAlarm GetInstance()
        {
            if (null == _instance)
            {
                lock (_instanceLock)
                {
                    if (null == _instance)
                    {
                        _instance = new LogAlarm();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// The program log's name followed by "Alarm", while this log was not opened itself.
        /// </summary>
        protected override string DefaultName
        {
            get { return LogFile.GetInstance().LogFileName + "Alarm"; }
        }
    }
}
