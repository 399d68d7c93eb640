using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// The values cells are sorted into grades by (ViewSort, CapSortRangeSet): the last
    /// discharge's capacity and time, the three plateaus' capacity and time, the open, middle,
    /// end and recovery voltages, the constant-current charge time, the charge/discharge
    /// efficiency and the standard deviation. Names the callers give the same value under
    /// (StartVol for the open voltage, EndVol for the end voltage) stand for the same number.
    /// </summary>
    public class CapSort
    {
        public enum type : int
        {
            DcapAh = 0,
            DcapS = 1,
            P1capAh = 2,
            P2capAh = 3,
            P3capAh = 4,
            P1STime = 5,
            P2STime = 6,
            P3STime = 7,
            VOpen = 8,
            StartVol = VOpen,
            VOff = 9,
            CONSTIME = 10,
            CCD = 11,
            VOC = 12,
            VCV = 13,
            EndVol = VCV,
            STDDEV = 14,
            CapacityDcir = 15,
            CapacityVcir = 16,
            /// <summary>The share of weak cells (the battery match view's criterion).</summary>
            WeakPerc = 17,

            // The names the battery match view (ViewBatteryMatch) gives the same values.
            DchgCap = DcapAh,
            DChgCap = DcapAh,
            Dchgcap = DcapAh,
            dischargeCap = DcapAh,
            DchgTime = DcapS,
            DChgTime = DcapS,
            DchTime = DcapS,
            dischargeTime = DcapS,
            PlatCap1 = P1capAh,
            plat1 = P1capAh,
            PlatCap2 = P2capAh,
            plat2 = P2capAh,
            PlatCap3 = P3capAh,
            plat3 = P3capAh,
            PlatTime1 = P1STime,
            PlatTime2 = P2STime,
            PlatTime3 = P3STime,
            OpenVolt = VOpen,
            OCV = VOpen,
            MidVolt = VOff,
            midVoltage = VOff,
            CcchgTime = CONSTIME,
            ChgdchgEfficiency = CCD,
            chgdchgEff = CCD,
            DcrEff = CCD,
            RecveryVolt = VOC,
            EndVolt = VCV,
            endVoltage = VCV,
            StdDev = STDDEV,
            stdDev = STDDEV,
            weakPercent = WeakPerc,
        }

        private static readonly Dictionary<type, string> _text = new Dictionary<type, string>
        {
            { type.DcapAh, "Dchg Cap" },
            { type.DcapS, "Dchg Time" },
            { type.P1capAh, "Plat1 Cap" },
            { type.P2capAh, "Plat2 Cap" },
            { type.P3capAh, "Plat3 Cap" },
            { type.P1STime, "Plat1 Time" },
            { type.P2STime, "Plat2 Time" },
            { type.P3STime, "Plat3 Time" },
            { type.VOpen, "Open Volt" },
            { type.VOff, "Mid Volt" },
            { type.CONSTIME, "CC Chg Time" },
            { type.CCD, "Chg Dchg Eff" },
            { type.VOC, "Recovery Volt" },
            { type.VCV, "End Volt" },
            { type.STDDEV, "Std Dev" },
            { type.CapacityDcir, "Capacity Dcir" },
            { type.CapacityVcir, "Capacity Vcir" },
            { type.WeakPerc, "Weak Perc" },
        };

        /// <summary>
        /// The types the sort view offers, one column each, in column order.
        /// </summary>
        public static readonly List<type> CapSortTypes = new List<type>
        {
            type.DcapAh, type.DcapS, type.P1capAh, type.P2capAh, type.P3capAh,
            type.P1STime, type.P2STime, type.P3STime, type.VOpen, type.VOff,
            type.CONSTIME, type.CCD, type.VOC, type.VCV, type.STDDEV,
        };

        /// <summary>
        /// The grades, one row of ranges each (up to 15, as CapSortRangeSet allows).
        /// </summary>
        public static readonly string[] GradeTable = new string[]
        {
            "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O",
        };

        /// <summary>
        /// The name of the grade the cells no range takes go to.
        /// </summary>
        public const string RestGrade = "Rest";

        /// <summary>
        /// The unit a type's values are kept and shown in (through SystemUnit).
        /// </summary>
        public static readonly Dictionary<type, Unit.type> UnitTypeTable = new Dictionary<type, Unit.type>
        {
            { type.DcapAh, Unit.type.Cap },
            { type.DcapS, Unit.type.Time },
            { type.P1capAh, Unit.type.Cap },
            { type.P2capAh, Unit.type.Cap },
            { type.P3capAh, Unit.type.Cap },
            { type.P1STime, Unit.type.Time },
            { type.P2STime, Unit.type.Time },
            { type.P3STime, Unit.type.Time },
            { type.VOpen, Unit.type.Volt },
            { type.VOff, Unit.type.Volt },
            { type.CONSTIME, Unit.type.Time },
            { type.VOC, Unit.type.Volt },
            { type.VCV, Unit.type.Volt },
        };

        /// <summary>
        /// Types with a fixed unit of their own, shown as this text.
        /// </summary>
        public static readonly Dictionary<type, string> UnitTypeTableStr = new Dictionary<type, string>
        {
            { type.CCD, "%" },
        };

        public static string Text(type t)
        {
            string text;
            if (_text.TryGetValue(t, out text))
            {
                return text;
            }
            return t.ToString();
        }

        /// <summary>
        /// The type a text given by Text stands for; unknown text gives the first type.
        /// </summary>
        public static type TextToType(string text)
        {
            foreach (KeyValuePair<type, string> pair in _text)
            {
                if (pair.Value == text)
                {
                    return pair.Key;
                }
            }
            type t;
            if (Enum.TryParse(text, out t))
            {
                return t;
            }
            return type.DcapAh;
        }

        /// <summary>
        /// A value of this type may be below 0.
        /// </summary>
        public static bool CanBeNegative(type t)
        {
            return t == type.CapacityDcir || t == type.CapacityVcir || t == type.StartVol || t == type.EndVol;
        }

        /// <summary>
        /// The values the battery match view (ViewBatteryMatch) shows, one result column each, in
        /// column order.
        /// </summary>
        public static readonly List<type> BatteryMatchTypes = new List<type>
        {
            type.DcapAh, type.DcapS, type.P1capAh, type.P2capAh, type.P3capAh,
            type.P1STime, type.P2STime, type.P3STime, type.VOpen, type.VOff,
            type.CONSTIME, type.CCD, type.STDDEV, type.VCV,
        };
    }
}
