using Common.AutoLinePlusConfig.ExportData;

namespace Interface.CustomReport
{
    /// <summary>
    /// The value cell of a row in the report template dialog: one RecordInfo column, shown by its text.
    /// </summary>
    public class RecordInfoCell
    {
        public CustomReportEnum.RecordInfo T { get; set; }

        public override string ToString()
        {
            return CustomReportEnum.RecordInfoText(T);
        }
    }
}
