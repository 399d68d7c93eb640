using System;

namespace Common
{
    /// <summary>
    /// A step as the server's database keeps it: its type and number, its settings (step_data)
    /// and bitmap (bitmap_data) as the text the database holds (URL-encoded), and the test note
    /// it ran under.
    /// </summary>
    public class SqlStep
    {
        public byte StepType { get; set; }

        public ushort StepID { get; set; }

        public string BitMap { get; set; } = string.Empty;

        public string StepData { get; set; } = string.Empty;

        public string StepFileName { get; set; } = string.Empty;

        public string Creator { get; set; } = string.Empty;

        public string Remark { get; set; } = string.Empty;

        public string SN { get; set; } = string.Empty;

        public string BatteryMass { get; set; } = string.Empty;

        public int StartStepID { get; set; }
    }
}
