namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A step's measured voltage, capacity and time, read from a channel's exported data.
        /// </summary>
        public class sotringValue
        {
            public double volValue { get; set; }

            public double capValue { get; set; }

            public double TimeValue { get; set; }
        }
    }
}
