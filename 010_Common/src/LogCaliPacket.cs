namespace Common
{
    /// <summary>
    /// The log of the calibration frames the client sends to and gets from the calibration
    /// boards, apart from the program log: the program log's name followed by "CaliPacket".
    /// </summary>
    public class LogCaliPacket : LogFile
    {
        private static LogCaliPacket _instance;
        private static readonly object _instanceLock = new object();

        public static new LogCaliPacket GetInstance()
        {
            if (null == _instance)
            {
                lock (_instanceLock)
                {
                    if (null == _instance)
                    {
                        _instance = new LogCaliPacket();
                    }
                }
            }
            return _instance;
        }

        protected override string DefaultName
        {
            get { return LogFile.GetInstance().LogFileName + "CaliPacket"; }
        }

        public static new void LogHit(string strMsg)
        {
            GetInstance().Write("HIT", strMsg);
        }
    }
}
