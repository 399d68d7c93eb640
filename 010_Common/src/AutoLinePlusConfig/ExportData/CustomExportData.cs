using System;

namespace Common.AutoLinePlusConfig.ExportData
{
    /// <summary>
    /// One custom export of the Plus auto line: its kind, file type, directory and file name
    /// patterns (EditFileNameReplace variables) and the report template.
    /// </summary>
    [Serializable]
    public class CustomExportData
    {
        public CustomReportEnum.ReportTypeName TypeName { get; set; } = CustomReportEnum.ReportTypeName.Aggregate_data;

        public CustomReportEnum.ReportFileType FileType { get; set; } = CustomReportEnum.ReportFileType.csv;

        public string strDirName { get; set; } = string.Empty;

        public string strFileName { get; set; } = string.Empty;

        public CtReportConfig ctReportConfig { get; set; } = new CtReportConfig();
    }
}
