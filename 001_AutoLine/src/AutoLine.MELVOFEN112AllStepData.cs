namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A record of a MELVOFEN 112 cell's data: step, status, the measured values, the step's start time and result, the temperatures (T1-T3) and the check codes (C1-C3).
        /// </summary>
        public class MELVOFEN112AllStepData
        {
            public int Step { get; set; }

            public string Status { get; set; }

            public double Voltage { get; set; }

            public double Current { get; set; }

            public double Capacity { get; set; }

            public double Energy { get; set; }

            public double DTime { get; set; }

            public System.DateTime STime { get; set; }

            public double OpenVolt { get; set; }

            public double EndVolt { get; set; }

            public double EndCurrent { get; set; }

            public double AverageVoltage { get; set; }

            public double MedianVoltage { get; set; }

            public double Pressure { get; set; }

            public double Temp { get; set; }

            public double ChgdchgEfficiency { get; set; }

            public string Result { get; set; }

            public string T1 { get; set; }

            public string T2 { get; set; }

            public string T3 { get; set; }

            public string C1 { get; set; }

            public string C2 { get; set; }

            public string C3 { get; set; }
        }
    }
}
