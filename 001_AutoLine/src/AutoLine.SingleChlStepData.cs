namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// A step row of a channel's export: device, step, tray, barcode, channel, start and end time, step time, voltage, current, capacity and the temperatures.
        /// </summary>
        public class SingleChlStepData
        {
            public string DevID { get; set; }

            public string StepType { get; set; }

            public string StepNum { get; set; }

            public string TrayCode { get; set; }

            public string BraCode { get; set; }

            public int RealChlID { get; set; }

            public string StartTime { get; set; }

            public string EndTime { get; set; }

            public string StepTime { get; set; }

            public string StepID { get; set; }

            public double Voltage { get; set; }

            public double Current { get; set; }

            public double Capacity { get; set; }

            public string DevChl { get; set; }

            public List<double> listTemp { get; set; }
        }
    }
}
