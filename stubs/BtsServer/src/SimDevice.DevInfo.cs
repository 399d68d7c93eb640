// Stands in for the BtsServer service: what it keeps of a device besides its channels: the remark the
// client sets on it (modify remark), and when the device's data last reached the server (the last
// record of its tests' data files), which the upgrade window asks for.
using System;

namespace BtsServer
{
    public partial class SimDevice
    {
        /// <summary>
        /// The device's remark as the client sent it (its UTF-8 bytes, one a character).
        /// </summary>
        public string Remark = string.Empty;

        /// <summary>
        /// Seconds since 1970 (UTC) of the last record of the device's data files; 0 when none has
        /// reached the server (or its data files have stopped, NoDataFile).
        /// </summary>
        public int LastDfTime()
        {
            DateTime last = DateTime.MinValue;
            foreach (TestDataFile data in _dataFiles.Values)
            {
                if (data.Count == 0) continue;
                Common.Nda.NdaFile.NdaData29 d = data.Records[data.Count - 1];
                DateTime t = new DateTime(d.wATimeYear, d.btATimeMon, d.btATimeDay, d.btATimeHour, d.btATimeMin, d.btATimeSec, DateTimeKind.Local);
                if (t > last) last = t;
            }
            if (NoDataFile || last == DateTime.MinValue)
            {
                return 0;
            }
            return (int)(last.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }
    }
}
