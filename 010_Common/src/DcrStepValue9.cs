using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// The settings of a 9S DCR step: a first pulse (time and current, or rate), a rest, a second
    /// pulse; the currents are given as currents (a number or a variable) or, in rates mode, as
    /// rates. Times are text in seconds.
    /// </summary>
    public class DcrStepValue9
    {
        public BTS9.BTS.DcrModes Mode { get; set; }

        public string PulseTime1 { get; set; } = "";

        public ParamValueBase PulseCurr1 { get; set; } = new ParamValueBase();

        public string PulseRate1 { get; set; } = "";

        public string RestTime { get; set; } = "";

        public string PulseTime2 { get; set; } = "";

        public ParamValueBase PulseCurr2 { get; set; } = new ParamValueBase();

        public string PulseRate2 { get; set; } = "";

        /// <summary>The modes' texts, as the mode list offers them.</summary>
        public static List<string> GetAllDcrModesStr()
        {
            return Enum.GetValues(typeof(BTS9.BTS.DcrModes)).Cast<BTS9.BTS.DcrModes>().Select(m => BTS9.BTS.Text(m)).ToList();
        }

        public DcrStepValue9 Clone()
        {
            DcrStepValue9 v = (DcrStepValue9)MemberwiseClone();
            v.PulseCurr1 = PulseCurr1 == null ? new ParamValueBase() : PulseCurr1.Clone();
            v.PulseCurr2 = PulseCurr2 == null ? new ParamValueBase() : PulseCurr2.Clone();
            return v;
        }

        string Curr(ParamValueBase p, string rate, SystemUnit sysUnit)
        {
            if (Mode == BTS9.BTS.DcrModes.Rates)
                return rate + "C";
            Unit.type u = BTS9.BTS.GetUnitType(Mode);
            string s = p == null ? "" : p.GetValue(sysUnit, u);
            return p != null && !p.IsVar && sysUnit != null ? s + sysUnit.GetUnitStr(u) : s;
        }

        /// <summary>
        /// The settings one a line: mode, each pulse's time and current, the rest.
        /// </summary>
        public string ToolTip(SystemUnit sysUnit)
        {
            List<string> lines = new List<string>();
            lines.Add(BTS9.BTS.Text(Mode));
            lines.Add(string.Format("1: {0}s, {1}", PulseTime1, Curr(PulseCurr1, PulseRate1, sysUnit)));
            lines.Add(string.Format("{0}: {1}s", Resource.Resource.Rest, RestTime));
            lines.Add(string.Format("2: {0}s, {1}", PulseTime2, Curr(PulseCurr2, PulseRate2, sysUnit)));
            return string.Join("\n", lines);
        }

        public override string ToString()
        {
            return ToolTip(null).Replace("\n", " ");
        }
    }
}
