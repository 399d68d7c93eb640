namespace AutoLine
{
    /// <summary>
    /// One channel's test result as a fixture exports it (FixtureStatus.XjExportData) and
    /// uploads it to the dispatch service.
    /// </summary>
    public class ExportExcelData
    {
        /// <summary>
        /// Index of the channel in its fixture (0-based).
        /// </summary>
        public int ItemChlIndex { get; set; }

        /// <summary>
        /// Location as "device_unit_channel".
        /// </summary>
        public string strdevID_unitID_chlID { get; set; }

        public string barCode { get; set; }

        public string startTime { get; set; }

        public string endTime { get; set; }

        /// <summary>
        /// Cut-off current.
        /// </summary>
        public double limitCurr { get; set; }

        /// <summary>
        /// Cut-off voltage.
        /// </summary>
        public double cutoffVolt { get; set; }

        /// <summary>
        /// Sorting voltage.
        /// </summary>
        public double sortVolt { get; set; }

        public double capacity { get; set; }

        public double dcr { get; set; }
    }
}
