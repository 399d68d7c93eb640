namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A cycle's charge and discharge capacity (Ah) in the ML export.
        /// </summary>
        public class ExportDataMLCycle
        {
            public double CCap { get; set; }

            public double DCap { get; set; }
        }
    }
}
