// Stands in for CATL.MES.CellTest.CellCGTestParams of the CATL MES cell-test library (not served by any registry):
// the grading C parameters of one cell, as the MES uploads read them (the same record as the other gradings').
namespace CATL.MES.CellTest
{
    public class CellCGTestParams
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
        public double CGC0 { get; set; }

        /// <summary>Capacity (mAh) of charge step 2.</summary>
        public double CGC1 { get; set; }

        /// <summary>Capacity (mAh) of charge step 3.</summary>
        public double CGC2 { get; set; }

        /// <summary>Capacity (mAh) of charge step 4.</summary>
        public double CGC3 { get; set; }

        /// <summary>Capacity (mAh) of charge step 5.</summary>
        public double CGC4 { get; set; }

        /// <summary>Capacity (mAh) of discharge step 1.</summary>
        public double CGD0 { get; set; }

        /// <summary>Capacity (mAh) of discharge step 2.</summary>
        public double CGD1 { get; set; }

        /// <summary>Capacity (mAh) of discharge step 3.</summary>
        public double CGD2 { get; set; }

        /// <summary>Capacity (mAh) of discharge step 4.</summary>
        public double CGD3 { get; set; }

        /// <summary>Final voltage (V): the last record's.</summary>
        public double CGFV { get; set; }

        /// <summary>Last current (mA): the last record's.</summary>
        public double CGLC { get; set; }

        /// <summary>Lowest voltage (V) of the test.</summary>
        public double CGLV { get; set; }

        /// <summary>End voltage (V) of step 1.</summary>
        public double AGV1 { get; set; }

        /// <summary>End voltage (V) of step 2.</summary>
        public double AGV2 { get; set; }

        /// <summary>End voltage (V) of step 3.</summary>
        public double AGV3 { get; set; }

        /// <summary>End voltage (V) of step 4.</summary>
        public double AGV4 { get; set; }

        /// <summary>End voltage (V) of step 5.</summary>
        public double AGV5 { get; set; }

        /// <summary>End voltage (V) of step 6.</summary>
        public double AGV6 { get; set; }

        /// <summary>End voltage (V) of step 7.</summary>
        public double AGV7 { get; set; }

        /// <summary>End voltage (V) of step 8.</summary>
        public double AGV8 { get; set; }

        /// <summary>End voltage (V) of step 9.</summary>
        public double AGV9 { get; set; }

        /// <summary>"OK" when the file held every column the parameters need, else "NG".</summary>
        public string TESTRESULT { get; set; }
    }
}
