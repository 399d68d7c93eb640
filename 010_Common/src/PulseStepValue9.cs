using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Common
{
    /// <summary>
    /// The settings of a 9S pulse step: what its pulses set (PulseMode), the pulses of one period,
    /// how many periods run (CycleCount) and every how many periods a record is taken
    /// (CylePerRcrd). The step's time is the period (the widths' sum, in ms) times the count.
    /// </summary>
    public class PulseStepValue9
    {
        public BTS9.BTS.PulseModes PulseMode { get; set; }

        public List<PulseSegment9> ListPulseItem { get; set; } = new List<PulseSegment9>();

        public string CycleCount { get; set; } = "1";

        public string CylePerRcrd { get; set; } = "1";

        /// <summary>The modes' texts, as the mode list offers them.</summary>
        public static List<string> GetAllPulseModesStr()
        {
            return Enum.GetValues(typeof(BTS9.BTS.PulseModes)).Cast<BTS9.BTS.PulseModes>().Select(m => BTS9.BTS.Text(m)).ToList();
        }

        /// <summary>One period in ms: the widths' sum (a width that is no number counts 0).</summary>
        public double GetPeriod()
        {
            double sum = 0;
            foreach (PulseSegment9 p in ListPulseItem)
            {
                double d;
                if (double.TryParse(p.Width, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    sum += d;
            }
            return sum;
        }

        /// <summary>The step's time in ms (period times count); "" when the count is no number.</summary>
        public string GetTime()
        {
            double n;
            if (!double.TryParse(CycleCount, NumberStyles.Float, CultureInfo.InvariantCulture, out n))
                return "";
            return (GetPeriod() * n).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sets the count from a time in ms: the whole periods that fit, at least one.
        /// </summary>
        public void SetTime(string time)
        {
            double t;
            double period = GetPeriod();
            if (period <= 0 || !double.TryParse(time, NumberStyles.Float, CultureInfo.InvariantCulture, out t))
                return;
            long n = (long)Math.Floor(t / period);
            if (n < 1)
                n = 1;
            if (n > BTS9.BTS.eCnst_MaxLoopCountInStepPulse)
                n = BTS9.BTS.eCnst_MaxLoopCountInStepPulse;
            CycleCount = n.ToString(CultureInfo.InvariantCulture);
        }

        public PulseStepValue9 Clone()
        {
            PulseStepValue9 v = (PulseStepValue9)MemberwiseClone();
            v.ListPulseItem = ListPulseItem.Select(p => p.Clone()).ToList();
            return v;
        }

        /// <summary>
        /// The mode, each pulse (level and width), the count.
        /// </summary>
        public string ToolTip(SystemUnit sysUnit)
        {
            List<string> lines = new List<string>();
            lines.Add(BTS9.BTS.Text(PulseMode));
            Unit.type u = BTS9.BTS.GetUnitType(PulseMode, false);
            for (int i = 0; i < ListPulseItem.Count; i++)
            {
                PulseSegment9 p = ListPulseItem[i];
                string level = p.Mode.GetValue(sysUnit, u);
                if (!p.Mode.IsVar && sysUnit != null)
                    level += sysUnit.GetUnitStr(u);
                lines.Add(string.Format("{0}: {1}, {2}ms", i + 1, level, p.Width));
            }
            lines.Add(string.Format("{0}: {1}", Resource.Resource.CycleCnd, CycleCount));
            return string.Join("\n", lines);
        }

        public override string ToString()
        {
            return string.Format("{0} x{1}", BTS9.BTS.Text(PulseMode), CycleCount);
        }
    }
}
