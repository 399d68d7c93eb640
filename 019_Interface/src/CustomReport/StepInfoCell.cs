using Common.AutoLinePlusConfig.ExportData;

namespace Interface.CustomReport
{
    /// <summary>
    /// The value cell of a row in the report template dialog: one StepInfo column, shown by its text.
    /// </summary>
    public class StepInfoCell
    {
        public CustomReportEnum.StepInfo T { get; set; }

        public override string ToString()
        {
            return CustomReportEnum.StepInfoText(T);
        }
    }
}
