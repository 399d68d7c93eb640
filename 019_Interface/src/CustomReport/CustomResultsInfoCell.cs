using Common.AutoLinePlusConfig.ExportData;

namespace Interface.CustomReport
{
    /// <summary>
    /// The value cell of a row in the report template dialog: one CustomResultsInfo column, shown by its text.
    /// </summary>
    public class CustomResultsInfoCell
    {
        public CustomReportEnum.CustomResultsInfo T { get; set; }

        public override string ToString()
        {
            return CustomReportEnum.CustomResultsInfoText(T);
        }
    }
}
