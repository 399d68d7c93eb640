using System;
using System.Collections.Generic;
using System.IO;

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

        /// <summary>
        /// The levels the auto line compares a log's level with.
        /// </summary>
        public static class Leaver
        {
            public const DevLogItem.LogLeaver ERR = DevLogItem.LogLeaver.Error;
        }

        public Dictionary<uint, DevLogItem> DicLogs { get; } = new Dictionary<uint, DevLogItem>();

        public Dictionary<uint, DevLogItem> DicLogsPlus { get; } = new Dictionary<uint, DevLogItem>();

        public Dictionary<uint, DevLogItem> DicLogs9 { get; } = new Dictionary<uint, DevLogItem>();

        /// <summary>
        /// The classic devices' codes come from the table Common ships (Resource/DevLog.txt: one
        /// code a line, '#' lines are notes); the codes carry no level or text of their own.
        /// </summary>
        private DevLog()
        {
            using (Stream stream = typeof(DevLog).Assembly.GetManifestResourceStream("Common.Resource.DevLog.txt"))
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0 || line.StartsWith("#"))
                    {
                        continue;
                    }
                    uint code = uint.Parse(line);
                    DicLogs[code] = new DevLogItem { LogCode = code };
                }
            }
        }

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

        /// <summary>
        /// The language log texts are shown in: the client's own.
        /// </summary>
        public static SysConfigParam.Language_Tpye LangType
        {
            get { return BTS.Language; }
        }
    }
}
