namespace Common.Cail
{
    /// <summary>
    /// One export entry of the calibration settings: the kind of result it writes, the format, the
    /// directory and the file name (both may hold the CV_ variables CaliCallMethod.CustomVariableReplace
    /// fills in), and whether the accuracy report takes the user's own template.
    /// </summary>
    public class ExConfigpItem
    {
        public CailEnum.CaliTestType caliTestType { get; set; } = CailEnum.CaliTestType.Adjust;

        public CailEnum.eExportType exportType { get; set; } = CailEnum.eExportType.Excel;

        public string dirName { get; set; } = "";

        public string fileName { get; set; } = "";

        public bool customExpTemplate { get; set; }
    }
}
