namespace Common
{
    /// <summary>
    /// The JM report's settings. LgCurver's NodeJm names one report parameter per tree node and
    /// shows its text; the two parameters below are the ones the callers name.
    /// </summary>
    public partial class JMReportConfig
    {
        public enum JmReportParam
        {
            /// <summary>The node that selects every parameter.</summary>
            JMREPORT_PARAM_SELECT_ALL,
            /// <summary>The channel table's export index.</summary>
            DPM_JM_TABLE_CHANNEL_EXPORT_INDEX,
        }

        /// <summary>The text a tree node shows for a parameter.</summary>
        public static string Text(JmReportParam param)
        {
            switch (param)
            {
                case JmReportParam.JMREPORT_PARAM_SELECT_ALL:
                    return "Select all";
                case JmReportParam.DPM_JM_TABLE_CHANNEL_EXPORT_INDEX:
                    return "Channel export index";
                default:
                    return param.ToString();
            }
        }
    }
}
