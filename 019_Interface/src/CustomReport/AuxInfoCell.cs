using Common.AutoLinePlusConfig.ExportData;

namespace Interface.CustomReport
{
    /// <summary>
    /// The value cell of a row in the report template dialog: one AuxInfo column, shown by its text.
    /// </summary>
    public class AuxInfoCell
    {
        public CustomReportEnum.AuxInfo T { get; set; }

        public override string ToString()
        {
            return CustomReportEnum.AuxInfoText(T);
        }
    }
}
