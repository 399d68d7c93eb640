// Stands in for CATL.MES.CellTest.CellICTestParams of the CATL MES cell-test library (not served by any registry):
// the formation (IC) parameters of one cell that CellTestData.ParseICLogFile reads from its test data file.
namespace CATL.MES.CellTest
{
    public class CellICTestParams
    {
        /// <summary>Barcode of the cell (the file name up to its first "_").</summary>
        public string CellNo { get; set; }

        /// <summary>Number of steps the cell ran.</summary>
        public int STEP { get; set; }

        /// <summary>Capacity (mAh) of the first charge step.</summary>
        public double ICC0 { get; set; }

        /// <summary>Final voltage (V): the last record's.</summary>
        public double ICFV { get; set; }

        /// <summary>Capacity (mAh) of the last constant-current charge step.</summary>
        public double ICLCC { get; set; }

        /// <summary>Lowest voltage (V) of the test.</summary>
        public double ICLV { get; set; }

        /// <summary>End voltage (V) of step 2.</summary>
        public double S2VOL { get; set; }

        /// <summary>Last current (mA) of step 3.</summary>
        public double S3FLC { get; set; }

        /// <summary>End voltage (V) of step 4.</summary>
        public double S4VOL { get; set; }

        /// <summary>Highest temperature of the test.</summary>
        public double MAX_TEMP { get; set; }

        /// <summary>First temperature of the test.</summary>
        public double FIRST_TEMP { get; set; }

        /// <summary>Seconds spent in constant-current constant-voltage steps.</summary>
        public double TCCCV { get; set; }
    }
}
