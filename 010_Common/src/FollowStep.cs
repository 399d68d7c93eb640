using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: FollowStep.
    /// </summary>
    public class FollowStep
    {
        public FollowStep.FollowStepItem CurrFollow { get; set; }

        public string Cutoff { get; set; } = "";

        public string CutoffDeviation { get; set; } = "";

        /// <summary>
        /// The limit kinds the BMS charge/discharge limit window offers a step that is not narrowed to
        /// one (a CC step limits Ie, a CV step Vdm, a dynamic CC step Ic).
        /// </summary>
        public static readonly List<FollowType> DefaultBmsLimitType = new List<FollowType>
        {
            FollowType.Ic, FollowType.Ie, FollowType.Vdm,
        };

        public FollowStep.FollowType FolType { get; set; }

        public bool HasCurrFollow { get; set; }

        public bool HasPowerFollow { get; set; }

        public bool HasVoltFollow { get; set; }

        public string InitialValue { get; set; } = "";

        public string LimitCurr { get; set; } = "";

        public string LimitTime { get; set; } = "";

        public string LimitVolt { get; set; } = "";

        public string OutputMax { get; set; } = "";

        public string OutputMin { get; set; } = "";

        public FollowStep.FollowStepItem PowerFollow { get; set; }

        public uint SigGlobal { get; set; }

        public string SigName { get; set; } = "";

        /// <summary>
        /// The kind of the signal followed (Current, Power, Voltage, Ic, Ie, Vdm).
        /// </summary>
        public FollowStep.FollowType SigType { get; set; }

        public string SigUnit { get; set; } = "";

        public int UnitIndex { get; set; }

        public FollowStep.FollowStepItem VoltFollow { get; set; }

        /// <summary>
        /// One followed signal: where it comes from, its unit and start value, the output range
        /// and the cut-off.
        /// </summary>
        public class FollowStepItem
        {
            public uint SigGlobal { get; set; }

            public string SigName { get; set; } = "";

            public string SigUnit { get; set; } = "";

            public string InitialValue { get; set; } = "";

            public string OutputMax { get; set; } = "";

            public string OutputMin { get; set; } = "";

            public string Cutoff { get; set; } = "";

            public string CutoffDeviation { get; set; } = "";
        }

        public enum FollowType
        {
            None = 0,
            Unknown = 0,
            Current = 1,
            FixedInput = 2,
            FixedOutput = 3,
            FollowCurrent = 4,
            FollowPower = 5,
            Ic = 6,
            Ie = 7,
            Power = 8,
            Vdm = 9,
            Voltage = 10,
        }

        public static string Text(FollowType t)
        {
            return t.ToString();
        }

        public static FollowType TextToFollowType(string text)
        {
            FollowType t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(FollowType);
        }

        /// <summary>
        /// The follow kinds the follow and BMS limit windows offer: following a signal's current or
        /// power, and the fixed input (charge) and output (discharge) current limits.
        /// </summary>
        public static readonly List<FollowType> DefaultFollowType = new List<FollowType>
        {
            FollowType.FollowCurrent, FollowType.FollowPower, FollowType.FixedInput, FollowType.FixedOutput,
        };

        /// <summary>
        /// The signal units a follow kind can be read in (current: A, mA; power: W, kW; voltage: V, mV),
        /// lower-cased when bLower (the form the callers match a signal's unit against). Other kinds
        /// give an empty list.
        /// </summary>
        public static List<string> GetUnitStr(FollowType t, bool bLower)
        {
            List<string> list = new List<string>();
            switch (t)
            {
                case FollowType.FollowCurrent:
                case FollowType.Current:
                case FollowType.Ic:
                case FollowType.Ie:
                case FollowType.FixedInput:
                case FollowType.FixedOutput:
                    list.AddRange(new string[] { "A", "mA" });
                    break;
                case FollowType.FollowPower:
                case FollowType.Power:
                    list.AddRange(new string[] { "W", "kW" });
                    break;
                case FollowType.Voltage:
                case FollowType.Vdm:
                    list.AddRange(new string[] { "V", "mV" });
                    break;
            }
            if (bLower)
            {
                list = list.ConvertAll(s => s.ToLower());
            }
            return list;
        }

        /// <summary>
        /// Sets UnitIndex from SigUnit: its place in GetUnitStr of the follow kind (matched lower-cased),
        /// -1 when the kind has no such unit.
        /// </summary>
        public void SetUnitIndex()
        {
            string strUnit = SigUnit == null ? "" : SigUnit.Trim().ToLower();
            UnitIndex = GetUnitStr(FolType, true).IndexOf(strUnit);
        }

        /// <summary>
        /// The follow step as its tip shows it: kind, followed signal and unit, output range, initial
        /// value, cutoff and limits (each only when set).
        /// </summary>
        public string FollowData()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(Text(FolType));
            if (!string.IsNullOrWhiteSpace(SigName))
            {
                sb.AppendFormat(" {0}({1})", SigName, SigUnit);
            }
            AppendValue(sb, "Max", OutputMax);
            AppendValue(sb, "Min", OutputMin);
            AppendValue(sb, "Init", InitialValue);
            AppendValue(sb, "Cutoff", Cutoff);
            AppendValue(sb, "Deviation", CutoffDeviation);
            AppendValue(sb, "LimitTime", LimitTime);
            AppendValue(sb, "LimitVolt", LimitVolt);
            AppendValue(sb, "LimitCurr", LimitCurr);
            return sb.ToString();
        }

        private static void AppendValue(System.Text.StringBuilder sb, string strName, string strValue)
        {
            if (!string.IsNullOrWhiteSpace(strValue))
            {
                sb.AppendFormat(" {0}:{1}", strName, strValue);
            }
        }
    }
}
