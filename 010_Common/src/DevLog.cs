using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The tables of the log codes devices report, one per protocol family (the classic devices,
    /// the Plus devices, the 9 series), shared by the whole program. A code missing from its
    /// table is shown by the callers as an undefined log with its number.
    /// </summary>
    public class DevLog
    {
        private static readonly object _lock = new object();
        private static DevLog _instance;

        public Dictionary<uint, DevLogItem> DicLogs { get; } = new Dictionary<uint, DevLogItem>();

        public Dictionary<uint, DevLogItem> DicLogsPlus { get; } = new Dictionary<uint, DevLogItem>();

        public Dictionary<uint, DevLogItem> DicLogs9 { get; } = new Dictionary<uint, DevLogItem>();

        public static DevLog GetInstance()
        {
            lock (_lock)
            {
                if (null == _instance)
                {
                    _instance = new DevLog();
                }
                return _instance;
            }
        }
    }
}
