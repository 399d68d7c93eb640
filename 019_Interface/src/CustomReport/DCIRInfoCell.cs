using Common.AutoLinePlusConfig.ExportData;

namespace Interface.CustomReport
{
    /// <summary>
    /// The value cell of a row in the report template dialog: one DCIRInfo column, shown by its text.
    /// </summary>
    public class DCIRInfoCell
    {
        public CustomReportEnum.DCIRInfo T { get; set; }

        public override string ToString()
        {
            return CustomReportEnum.DCIRInfoText(T);
        }
    }
}
