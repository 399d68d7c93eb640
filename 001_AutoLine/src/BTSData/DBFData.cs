namespace BTSData
{
    /// <summary>
    /// What one floor's schedule (DBF) files give the database: the schedule, path, test, machine,
    /// device and zone, and the file names, cell counts and cell data of its files, each list
    /// joined with ';'.
    /// </summary>
    public class DBFData
    {
        public string strSchedule = string.Empty;
        public string strPath = string.Empty;
        public string strTestName = string.Empty;
        public string strMachineID = string.Empty;
        public string strDevNo = string.Empty;
        public string strZoneNo = string.Empty;
        public string strFileName = string.Empty;
        public string strCellCount = string.Empty;
        public string strCellData = string.Empty;
    }
}
