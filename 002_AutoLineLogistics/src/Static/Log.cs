using System.Collections.Generic;
using Common.Log;

namespace AutoLineLogistics.Static
{
    /// <summary>
    /// The level words a log line is written with.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// The word of each log level (Leaver's names share the levels 0 to 4).
        /// </summary>
        public static readonly Dictionary<Leaver, string> WorkValueToTypeTable = new Dictionary<Leaver, string>
        {
            { Leaver.DEBUG, "DEBUG" },
            { Leaver.INFO, "INFO" },
            { Leaver.WARN, "WARN" },
            { Leaver.ERROR, "ERROR" },
            { Leaver.X1, "INFO" },
        };
    }
}
