/*
 * Holds one MELVOFEN 112 step record as plain settable properties: Voltage, Current, Capacity,
 * Energy, Temp and Pressure as doubles, STime as a DateTime and DTime as a double.
 */
namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A data-table record of a MELVOFEN 112 step.
        /// </summary>
        public class MELVOFEN112DbfData
        {
            public double Voltage { get; set; }

            public double Current { get; set; }

            public double Capacity { get; set; }

            public double Energy { get; set; }

            public System.DateTime STime { get; set; }

            public double DTime { get; set; }

            public double Temp { get; set; }

            public double Pressure { get; set; }
        }
    }
}
