using System.Collections.Generic;

namespace BTS9
{
    /// <summary>
    /// A 9-series test's start row (bts902_testinfo_h_{unit nuid}_{chl}, data_type 0): who
    /// started it, with what step file, when, and on which channel.
    /// </summary>
    public class SqlStartInfo9
    {
        public uint testID;

        public int startfirstStepID;

        public string creator = string.Empty;

        public string batch = string.Empty;

        public string battery_model = string.Empty;

        public string description = string.Empty;

        public string filename = string.Empty;

        public string stepname = string.Empty;

        /// <summary>
        /// Start and end, in microseconds since 1970.
        /// </summary>
        public ulong bgn_time;

        public ulong end_time;

        public int test_datasn;

        public int mid_dev_id;

        public int chl_idrow;

        public int chl_idcol;

        public int mid_type;

        public int uploadserver;

        public int reset_step;

        public int test_result;

        public int ng_code;

        /// <summary>
        /// The row's reserved1_data (the unit info, NdaFile.NdaUnitInfo9).
        /// </summary>
        public List<byte> ListReservedData1 = new List<byte>();
    }
}
