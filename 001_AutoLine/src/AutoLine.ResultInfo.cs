namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A channel's result in the result upload: device, unit, channel, test number, result, test time, upload time, voltages, currents, end voltage and the tray's codes.
        /// </summary>
        public class ResultInfo
        {
            public Common.DevType.type DevType { get; set; }

            public ushort DevID { get; set; }

            public byte UnitID { get; set; }

            public int ChlID { get; set; }

            public int csxh { get; set; }

            public int csjg { get; set; }

            public double cssj { get; set; }

            public string scsj { get; set; }

            public double V1 { get; set; }

            public double V2 { get; set; }

            public double I1 { get; set; }

            public double I2 { get; set; }

            public double EndVolt { get; set; }

            public AllCodeInfo codeData { get; set; }
        }
    }
}
