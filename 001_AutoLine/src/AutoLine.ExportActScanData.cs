namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// ATL export of the lines that are neither BIS, iFactory nor database projects (the last
        /// branch of ExportData's ATL upload): the scanned cells' data go the way the ATL database
        /// projects send them (ExportDatatoSql: the channels not to export are read, the data are
        /// written and the line told export finished). False stops the export; the fixture stays
        /// pending.
        /// </summary>
        private bool ExportActScanData(FixtureStatus fix)
        {
            return ExportDatatoSql(fix);
        }
    }
}
