using Common.AutoLinePlusConfig.ExportData;

namespace Interface.CustomReport
{
    /// <summary>
    /// The value cell of a row in the report template dialog: one ChlInfo column, shown by its text.
    /// </summary>
    public class ChlInfoCell
    {
        public CustomReportEnum.ChlInfo T { get; set; }

        public override string ToString()
        {
            return CustomReportEnum.ChlInfoText(T);
        }
    }
}
