namespace AutoLine
{
    /// <summary>
    /// A channel's DCIR figures from its constant-current resistance step, as they go into the
    /// dispatcher's channel result: the resistance (with the channel's offset) and the same value
    /// compensated, the two voltages, the discharge time in seconds, the stop current and the
    /// average temperature.
    /// </summary>
    public class DCIR_Param
    {
        public decimal dcir { get; set; }

        public decimal comDcir { get; set; }

        public int v1 { get; set; }

        public int v2 { get; set; }

        public int dccTime { get; set; }

        public int stopCur { get; set; }

        public decimal avgTemp { get; set; }
    }
}
