using Common.AutoLinePlusConfig.ExportData;

namespace Interface.CustomReport
{
    /// <summary>
    /// The value cell of a row in the report template dialog: one CycleInfo column, shown by its text.
    /// </summary>
    public class CycleInfoCell
    {
        public CustomReportEnum.CycleInfo T { get; set; }

        public override string ToString()
        {
            return CustomReportEnum.CycleInfoText(T);
        }
    }
}
