using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Tips and log lines of the polling stages (wait for start, get result ...) that repeat on
        /// every pass: each call names how often the same text may be printed (0: always), and the
        /// table of what was printed is cleared when the tray's test is done.
        /// </summary>
        public class PrintCountLog
        {
            private readonly Dictionary<string, int> _printTable = new Dictionary<string, int>();
            private readonly object _lock = new object();

            /// <summary>
            /// True when the text may be printed once more (and counts it).
            /// </summary>
            private bool MayPrint(string key, int count)
            {
                if (count <= 0)
                {
                    return true;
                }
                lock (_lock)
                {
                    int printed;
                    _printTable.TryGetValue(key, out printed);
                    if (printed >= count)
                    {
                        return false;
                    }
                    _printTable[key] = printed + 1;
                    return true;
                }
            }

            /// <summary>
            /// Shows a tip of the fixture through the engine, at most count times (0: always).
            /// </summary>
            public void SendTipPrintCount(AutoLine line, int nFixID, Common.Log.Leaver lev, string strMsg, int count = 0)
            {
                if (MayPrint(string.Format("tip|{0}|{1}", nFixID, strMsg), count))
                {
                    line.SendTip(nFixID, lev, strMsg);
                }
            }

            /// <summary>
            /// Writes a line to the log file, at most count times (0: always).
            /// </summary>
            public void LogFilePrintCount(string strMsg, int count = 0)
            {
                if (MayPrint("log|" + strMsg, count))
                {
                    LogFile.LogHit(strMsg);
                }
            }

            /// <summary>
            /// Forgets what was printed, so every text may be printed again.
            /// </summary>
            public void ClearPrintTable()
            {
                lock (_lock)
                {
                    _printTable.Clear();
                }
            }
        }

        /// <summary>
        /// The engine's counted tips and log lines.
        /// </summary>
        public PrintCountLog printLog = new PrintCountLog();
    }
}
