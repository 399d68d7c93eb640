using System.Collections.Generic;

namespace Common.AutoLinePlusConfig.ExportData
{
    /// <summary>
    /// Expands the variables (#name#, names from CustomReportEnum.ExportEditVariableNameText) of a
    /// directory or file name pattern with the values of one fixture, device and channel.
    /// </summary>
    public class EditFileNameReplace
    {
        public string fixID { get; set; } = string.Empty;

        public string fixIDRename { get; set; } = string.Empty;

        public string devID { get; set; } = string.Empty;

        public string devIDRename { get; set; } = string.Empty;

        /// <summary>Test start time, yyyyMMddHHmmss.</summary>
        public string startTime { get; set; } = string.Empty;

        /// <summary>Time of the export, yyyyMMddHHmmss.</summary>
        public string NowTime { get; set; } = string.Empty;

        public string barCode { get; set; } = string.Empty;

        public string unitNo { get; set; } = string.Empty;

        public string chlNo { get; set; } = string.Empty;

        /// <summary>The channel's name in its fixture (its remark).</summary>
        public string chlId { get; set; } = string.Empty;

        /// <summary>The value each variable stands for here.</summary>
        public string Value(CustomReportEnum.ExportEditVariableName name)
        {
            switch (name)
            {
                case CustomReportEnum.ExportEditVariableName.Platform:
                    return fixID;
                case CustomReportEnum.ExportEditVariableName.ProductionBnType:
                    return fixIDRename;
                case CustomReportEnum.ExportEditVariableName.ProductionLh:
                    return devID;
                case CustomReportEnum.ExportEditVariableName.Productionlbw:
                    return devIDRename;
                case CustomReportEnum.ExportEditVariableName.reportTemplateSelect:
                    return startTime;
                case CustomReportEnum.ExportEditVariableName.packageTemplateSelect:
                    return NowTime;
                case CustomReportEnum.ExportEditVariableName.testBoardName:
                    return barCode;
                case CustomReportEnum.ExportEditVariableName.testBoardNo:
                    return unitNo;
                case CustomReportEnum.ExportEditVariableName.testChannelName:
                    return chlId;
                case CustomReportEnum.ExportEditVariableName.testChannelNo:
                    return chlNo;
            }
            return string.Empty;
        }

        /// <summary>
        /// The pattern with every #variable# replaced by its value; other text stays as it is.
        /// </summary>
        public string Replace(string pattern)
        {
            if (string.IsNullOrEmpty(pattern))
            {
                return pattern;
            }
            string result = pattern;
            foreach (CustomReportEnum.ExportEditVariableName name in CustomReportEnum.AllExportEditVariableName)
            {
                string key = string.Format("#{0}#", CustomReportEnum.ExportEditVariableNameText(name));
                result = result.Replace(key, Value(name) ?? string.Empty);
            }
            return result;
        }
    }
}
