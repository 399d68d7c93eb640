namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The measured values of a cell's upload text (TestDataCTE) and its group.
        /// </summary>
        public class UploadValue
        {
            public string groupCode { get; set; }

            public double MaxTempBat { get; set; }

            public double MaxTempDiff { get; set; }

            public double MaxTempRange { get; set; }

            public double LastCapacity { get; set; }

            public double LastVolt { get; set; }

            public double VoltRange { get; set; }

            public double MinVoltBat { get; set; }

            public double MaxVoltBat { get; set; }
        }
    }
}
