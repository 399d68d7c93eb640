namespace Common
{
    /// <summary>
    /// The log of the 1230 messages (the fire alarms).
    /// </summary>
    public class Log1230Msg : LogFile
    {
        private static Log1230Msg _instance;
        private static readonly object _instanceLock = new object();

        public static new Log1230Msg GetInstance()
        {
            if (null == _instance)
            {
                lock (_instanceLock)
                {
                    if (null == _instance)
                    {
                        _instance = new Log1230Msg();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// The program log's name followed by "1230Msg", while this log was not opened itself.
        /// </summary>
        protected override string DefaultName
        {
            get { return LogFile.GetInstance().LogFileName + "1230Msg"; }
        }
    }
}
