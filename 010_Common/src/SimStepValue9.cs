using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// The settings of a 9S simulation step: the points of a simulation file (Path, ListValue),
    /// what they set (Mode), the time between points (IntervalPeriod), how often the file runs
    /// (CycleCount), and the scale (Factor) and shift (Offset) applied to each point.
    /// </summary>
    public class SimStepValue9
    {
        public BTS9.BTS.SimModes Mode { get; set; }

        public string Path { get; set; } = "";

        public string IntervalPeriod { get; set; } = "";

        public string CycleCount { get; set; } = "1";

        public string Factor { get; set; } = "1";

        public string Offset { get; set; } = "0";

        public List<string> ListValue { get; set; } = new List<string>();

        /// <summary>The modes' texts (no None), as the mode list offers them.</summary>
        public static List<string> GetAllSimModesStr()
        {
            return Enum.GetValues(typeof(BTS9.BTS.SimModes)).Cast<BTS9.BTS.SimModes>()
                .Where(m => m != BTS9.BTS.SimModes.None).Select(m => BTS9.BTS.Text(m)).ToList();
        }

        public SimStepValue9 Clone()
        {
            SimStepValue9 v = (SimStepValue9)MemberwiseClone();
            v.ListValue = new List<string>(ListValue);
            return v;
        }

        /// <summary>The file, the mode, the points and how they run, one a line.</summary>
        public string ToolTip(SystemUnit sysUnit)
        {
            List<string> lines = new List<string>();
            lines.Add(Path);
            lines.Add(BTS9.BTS.Text(Mode));
            lines.Add(string.Format("{0} x {1}", ListValue.Count, IntervalPeriod));
            lines.Add(string.Format("{0}: {1}", Resource.Resource.CycleCnd, CycleCount));
            lines.Add(string.Format("y = x * {0} + {1}", Factor, Offset));
            return string.Join("\n", lines);
        }

        public override string ToString()
        {
            return System.IO.Path.GetFileName(Path ?? "");
        }
    }
}
