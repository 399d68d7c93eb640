namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A channel's DCR result: its address, tray, barcode, the two voltage/current points, internal resistance, time, DCR, fitted DCR, temperature, result and operator.
        /// </summary>
        public class Singlechlinfor
        {
            public Common.DevType.type DevType { get; set; }

            public ushort DevID { get; set; }

            public byte UnitID { get; set; }

            public int ChlID { get; set; }

            public int RealChlID { get; set; }

            public string TrayCode { get; set; }

            public string BraCode { get; set; }

            public double VOLTAGE1 { get; set; }

            public double CURRENT1 { get; set; }

            public double VOLTAGE2 { get; set; }

            public double CURRENT2 { get; set; }

            public double Interres { get; set; }

            public string AbsTime { get; set; }

            public double Dcr { get; set; }

            public double FitDcr { get; set; }

            public double Temperature { get; set; }

            public string Result { get; set; }

            public string EmployeeID { get; set; }
        }
    }
}
