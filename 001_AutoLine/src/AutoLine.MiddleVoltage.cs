namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A record kept to find a step's median voltage: voltage, current, capacity and time.
        /// </summary>
        public class MiddleVoltage
        {
            public double Voltage { get; set; }

            public double Current { get; set; }

            public double Capacity { get; set; }

            public double DTime { get; set; }
        }
    }
}
