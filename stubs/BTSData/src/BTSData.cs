// Stands in for BTSData.BTSData (the ML line's data DLL): writes one sorted cell's result into the
// ML system. The stand-in checks the fields it is sent and appends the row to MLData.csv beside the
// program; its answer starts with "OK" when the row was written, else it says what was wrong.
using System;
using System.IO;
using System.Text;

namespace BTSData
{
    public class BTSData
    {
        private static readonly object _lock = new object();

        public static string DataFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MLData.csv"); }
        }

        public string WritData(string finishedItemNumber, string versionNumber, string fileName, string barcode, string result,
            string devID, string unitID, string chlID, string capacity)
        {
            if (string.IsNullOrWhiteSpace(finishedItemNumber))
            {
                return "NG: no finished item number";
            }
            if (string.IsNullOrWhiteSpace(barcode))
            {
                return "NG: no barcode";
            }
            if (result != "OK" && result != "NG")
            {
                return "NG: result is neither OK nor NG: " + result;
            }
            int n;
            if (!int.TryParse(devID, out n) || !int.TryParse(unitID, out n) || !int.TryParse(chlID, out n))
            {
                return string.Format("NG: bad channel {0}-{1}-{2}", devID, unitID, chlID);
            }
            double cap;
            if (!double.TryParse(capacity, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out cap))
            {
                return "NG: capacity is no number: " + capacity;
            }
            string line = string.Join(",", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), finishedItemNumber, versionNumber, fileName, barcode, result, devID, unitID, chlID, capacity);
            try
            {
                lock (_lock)
                {
                    File.AppendAllText(DataFile, line + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                return "NG: " + ex.Message;
            }
            return "OK " + barcode;
        }
    }
}
