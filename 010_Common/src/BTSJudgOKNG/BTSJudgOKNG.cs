using System.Collections.Generic;

namespace Common.BTSJudgOKNG
{
    /// <summary>
    /// The items an auto-line tray's cells are judged OK/NG by; the line's config keeps the
    /// limits of each (AutoLineSysConfig.BTSjudg).
    /// </summary>
    public partial class BTSJudgOKNG
    {
        /// <summary>
        /// Judged item.
        /// </summary>
        public enum type
        {
            None,
            BTS_Volt,
            Balance,
            Cap,
            Capacity,
            Capgrade,
            ChargeCapacity,
            ChargeEndDCur,
            ChargeEndVolt,
            ChargeStepCount,
            ChgCap,
            Cssj,
            DCH1,
            DCH2,
            DCH3,
            DCH4,
            DCH5,
            DCR,
            DChgCap,
            DPF,
            DPF1,
            DPF2,
            DPR,
            DisCap,
            DischargeLast,
            ECap,
            EndDCur,
            EndV,
            EndVolt,
            JudgUpValChargeDCIR,
            JudgUpValDisChargeDCIR,
            LineCount,
            MidV,
            No化成充电步骤,
            No化成容量步骤,
            PF1Cap,
            PF2Cap,
            Power,
            SetOffShowVoltage,
            Spec,
            StandbyV,
            StartV,
            Step,
            StepCount,
            TotLoopTime,
            TotalEndStep,
            TotalWorkNum,
            Volt,
            VoltCV,
            Voltage,
            las4,
            下极耳短路判别,
            充电容量范围,
            充电电压范围,
            分容CP,
            分选CP,
            化成电压范围,
            匹配,
            容量范围,
            总容量,
            电压,
            电压CP,
            电压DP,
            电压DP1,
            电压DP2,
            电压DPR,
            电压TTP,
            电压TTPR,
            电压Ttp1,
            电压Ttp2,
            电压分容10,
            电压分容15,
            短路判别,
            能量kwh,
            能量q,
            能量q1,
            能量q2,
            能量q3,
            CapGrade1,
            CapGrade2,
            CapGrade3,
            CapGrade4,
            CapGrade5,
            VoltGrade1,
            VoltGrade2,
            VoltGrade3,
            VoltGrade4,
            VoltGrade5,
            EndCapGrade1,
            EndCapGrade2,
            EndCapGrade3,
            EndCapGrade4,
            EndCapGrade5,
            EndEngGrade1,
            EndEngGrade2,
            EndEngGrade3,
            EndEngGrade4,
            EndEngGrade5,
        }

        /// <summary>
        /// The name an item is shown and saved by.
        /// </summary>
        public static string Text(type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The item a name shown by Text stands for; None for a name no item has.
        /// </summary>
        public static type TextToType(string text)
        {
            type t;
            if (!string.IsNullOrWhiteSpace(text) && System.Enum.TryParse(text.Trim(), false, out t))
            {
                return t;
            }
            return type.None;
        }

        /// <summary>
        /// The graded items: each (capacity, voltage, end capacity, end voltage) has grades 1 to 5,
        /// each judged by its own range on its own step; the dictionaries give an item's grade.
        /// </summary>
        public static readonly List<type> AllCapGrade = new List<type> { type.CapGrade1, type.CapGrade2, type.CapGrade3, type.CapGrade4, type.CapGrade5 };

        public static readonly List<type> AllVoltGrade = new List<type> { type.VoltGrade1, type.VoltGrade2, type.VoltGrade3, type.VoltGrade4, type.VoltGrade5 };

        public static readonly List<type> AllEndCap = new List<type> { type.EndCapGrade1, type.EndCapGrade2, type.EndCapGrade3, type.EndCapGrade4, type.EndCapGrade5 };

        public static readonly List<type> AllEndEng = new List<type> { type.EndEngGrade1, type.EndEngGrade2, type.EndEngGrade3, type.EndEngGrade4, type.EndEngGrade5 };

        public static readonly Dictionary<type, int> DicCapGrade = Grades(AllCapGrade);

        public static readonly Dictionary<type, int> DicVoltGrade = Grades(AllVoltGrade);

        public static readonly Dictionary<type, int> DicEndCap = Grades(AllEndCap);

        public static readonly Dictionary<type, int> DicEndEng = Grades(AllEndEng);

        private static Dictionary<type, int> Grades(List<type> items)
        {
            Dictionary<type, int> dic = new Dictionary<type, int>();
            for (int i = 0; i < items.Count; i++)
            {
                dic.Add(items[i], i + 1);
            }
            return dic;
        }
    }
}
