using System;
using System.Collections.Generic;
using System.Globalization;

namespace BTSDALib.GITT
{
    /// <summary>
    /// How the chemical diffusion coefficient of a GITT test is worked out (Weppner and Huggins,
    /// D = 4 / (pi * tau) * k^2 * (dEs / dEt)^2), by what the user knows of the electrode:
    /// ByVM: k = mB * VM / (MB * S) (active mass mB in g, molar volume VM in cm3/mol, molar mass MB
    /// in g/mol, area S in cm2); ByP: k = mB / (P * S) (density P in g/cm3); ByRs: k = Rs / 3
    /// (particle radius Rs in cm); ByL: k = L (thickness L in cm). OFF works nothing out.
    /// The values are kept as the user typed them; CycleRange names the cycles used ("1-3,5",
    /// empty for all).
    /// </summary>
    [Serializable]
    public class GittCondition
    {
        public enum type
        {
            OFF = 0,
            ByVM = 1,
            ByP = 2,
            ByRs = 3,
            ByL = 4,
        }

        public type T = type.OFF;

        public string mB = string.Empty;

        public string MB = string.Empty;

        public string VM = string.Empty;

        public string S = string.Empty;

        public string P = string.Empty;

        public string Rs = string.Empty;

        public string L = string.Empty;

        public string CycleRange = string.Empty;

        /// <summary>
        /// The cycles CycleRange names, single numbers and ranges "a-b" between commas; what is not
        /// a number is skipped.
        /// </summary>
        public List<uint> ListCycle
        {
            get
            {
                List<uint> list = new List<uint>();
                if (string.IsNullOrWhiteSpace(CycleRange))
                {
                    return list;
                }
                foreach (string seg in CycleRange.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] ends = seg.Split('-');
                    uint a, b;
                    if (ends.Length == 1 && uint.TryParse(ends[0].Trim(), out a))
                    {
                        if (!list.Contains(a))
                        {
                            list.Add(a);
                        }
                    }
                    else if (ends.Length == 2 && uint.TryParse(ends[0].Trim(), out a) && uint.TryParse(ends[1].Trim(), out b))
                    {
                        for (uint i = Math.Min(a, b); i <= Math.Max(a, b); i++)
                        {
                            if (!list.Contains(i))
                            {
                                list.Add(i);
                            }
                        }
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// The factor k of the formula for T, in cm; 0 when a value it needs is missing or 0.
        /// </summary>
        public double K()
        {
            switch (T)
            {
                case type.ByVM:
                    {
                        double mb = Num(mB), vm = Num(VM), molar = Num(MB), s = Num(S);
                        return molar * s == 0 ? 0 : mb * vm / (molar * s);
                    }
                case type.ByP:
                    {
                        double mb = Num(mB), p = Num(P), s = Num(S);
                        return p * s == 0 ? 0 : mb / (p * s);
                    }
                case type.ByRs:
                    return Num(Rs) / 3.0;
                case type.ByL:
                    return Num(L);
                default:
                    return 0;
            }
        }

        private static double Num(string s)
        {
            double d;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                return d;
            }
            return 0;
        }
    }
}
