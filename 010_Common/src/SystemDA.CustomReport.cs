namespace Common
{
    public partial class SystemDA
    {
        /// <summary>
        /// The custom report settings a backup made through the API takes with it.
        /// </summary>
        public CustomReportParam CustomReport { get; set; } = new CustomReportParam();
    }
}
