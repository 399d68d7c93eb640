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

        public string DefaultBmsLimitType { get; set; } = "";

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

        public string SigType { get; set; } = "";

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
        /// The FollowType a new step starts with.
        /// </summary>
        public static FollowType DefaultFollowType
        {
            get { return default(FollowType); }
        }
    }
}
