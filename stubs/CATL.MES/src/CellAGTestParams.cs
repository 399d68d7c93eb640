// Stands in for CATL.MES.CellTest.CellAGTestParams of the CATL MES cell-test library (not served by any registry):
// the grading A parameters of one cell that CellTestData.ParseAGLogFile reads from its test data file.
namespace CATL.MES.CellTest
{
    public class CellAGTestParams
    {
        /// <summary>Barcode of the cell (the file name up to its first "_").</summary>
        public string CellNo { get; set; }

        /// <summary>Number of steps the cell ran.</summary>
        public int STEP { get; set; }

        /// <summary>Capacity (mAh) of the step asked for.</summary>
        public double CAPAC { get; set; }

        /// <summary>Voltage (V) in the middle of the step asked for.</summary>
        public double MV { get; set; }

        /// <summary>Last temperature read.</summary>
        public double TEMP { get; set; }

        /// <summary>Seconds spent in constant-current constant-voltage steps.</summary>
        public double TCCCV { get; set; }

        /// <summary>Capacity (mAh) of charge step 1.</summary>
        public double AGC0 { get; set; }

        /// <summary>Capacity (mAh) of charge step 2.</summary>
        public double AGC1 { get; set; }

        /// <summary>Capacity (mAh) of charge step 3.</summary>
        public double AGC2 { get; set; }

        /// <summary>Capacity (mAh) of charge step 4.</summary>
        public double AGC3 { get; set; }

        /// <summary>Capacity (mAh) of charge step 5.</summary>
        public double AGC4 { get; set; }

        /// <summary>Capacity (mAh) of discharge step 1.</summary>
        public double AGD0 { get; set; }

        /// <summary>Capacity (mAh) of discharge step 2.</summary>
        public double AGD1 { get; set; }

        /// <summary>Capacity (mAh) of discharge step 3.</summary>
        public double AGD2 { get; set; }

        /// <summary>Capacity (mAh) of discharge step 4.</summary>
        public double AGD3 { get; set; }

        /// <summary>Final voltage (V): the last record's.</summary>
        public double AGFV { get; set; }

        /// <summary>Last current (mA): the last record's.</summary>
        public double AGLC { get; set; }

        /// <summary>Lowest voltage (V) of the test.</summary>
        public double AGLV { get; set; }
    }
}
