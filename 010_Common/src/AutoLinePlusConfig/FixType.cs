using System.Collections.Generic;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// A fixture's process type when the server decides it: its own cells (Self) or incoming
    /// cells (From); with the text each is chosen by.
    /// </summary>
    public static class FixType
    {
        public enum ProcessType
        {
            Self = 0,
            From = 1
        }

        public static string ProcessTypeText(ProcessType t) { return PlusEnumText.Text(t); }

        public static ProcessType TextToProcessType(string s) { return PlusEnumText.FromText<ProcessType>(s); }

        /// <summary>The fixture's process type in the table; Self when the table does not name it.</summary>
        public static ProcessType GetFixProcessType(int nFixID, Dictionary<int, ProcessType> dicFixProcessType)
        {
            ProcessType t;
            if (dicFixProcessType != null && dicFixProcessType.TryGetValue(nFixID, out t))
            {
                return t;
            }
            return ProcessType.Self;
        }
    }
}
