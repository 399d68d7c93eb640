namespace Common
{
    /// <summary>
    /// The log of the MES web service calls, each line tagged with the interface it went through.
    /// </summary>
    public class LogMES : LogFile
    {
        private static LogMES _instance;
        private static readonly object _instanceLock = new object();

        public static new LogMES GetInstance()
        {
            if (null == _instance)
            {
                lock (_instanceLock)
                {
                    if (null == _instance)
                    {
                        _instance = new LogMES();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// The program log's name followed by "MES", while this log was not opened itself.
        /// </summary>
        protected override string DefaultName
        {
            get { return LogFile.GetInstance().LogFileName + "MES"; }
        }

        public static void LogHit(SystemSet.InterfaceType flag, string strMsg)
        {
            GetInstance().Write("HIT", string.Format("[{0}] {1}", flag, strMsg));
        }

        /// <summary>
        /// The folder the MES log is written to; a blank path keeps the one it has (the "Log"
        /// folder beside the program).
        /// </summary>
        public static void SetMesLogPath(string strPath)
        {
            if (!string.IsNullOrWhiteSpace(strPath))
            {
                GetInstance().LogDir = strPath;
            }
        }

        /// <summary>
        /// Opens the MES log under the name strName (the auto line gives its MES resource).
        /// </summary>
        public static new void InitLog(string strName)
        {
            ((LogFile)GetInstance()).InitLog(strName);
        }
    }
}
