namespace Common.BTSJudgOKNG
{
    public partial class BTSJudgOKNG
    {
        /// <summary>
        /// The DCR lines (DCR, 正极DCR, 静置拓容, 小盘线 ...): the cell's DCR, judged by its
        /// [min, max] (AutoLine's DCR export reads BTSjudg[DCR]).
        /// </summary>
        public static readonly type[] DcrType = new type[] { type.DCR };

        /// <summary>
        /// The coulomb-intersection line (库伦交点仪): capacity and DCR.
        /// </summary>
        public static readonly type[] KbCapDcrType = new type[] { type.Capacity, type.DCR };

        /// <summary>
        /// 细胞脱注: capacity and DCR (its own condition grid).
        /// </summary>
        public static readonly type[] XJTNCapDcrType = new type[] { type.Capacity, type.DCR };

        /// <summary>
        /// BTS常规筛选: the DCR screening; the page wants every item of this list set.
        /// </summary>
        public static readonly type[] DFDdcrType = new type[] { type.DCR };

        /// <summary>
        /// DFD112: the formation group (匹配, 电压DPR, PF1Cap) and the capacity group (总容量,
        /// 电压TTPR, PF2Cap); the page wants each group whole.
        /// </summary>
        public static readonly type[] Default112Type = new type[] { type.匹配, type.电压DPR, type.PF1Cap, type.总容量, type.电压TTPR, type.PF2Cap };

        /// <summary>
        /// LW112: the capacity and voltage grades and the end capacity and end energy grades
        /// (AutoLine's Lw112 judgement reads DicCapGrade, DicVoltGrade, DicEndCap, DicEndEng).
        /// </summary>
        public static readonly type[] DefaultLW112Type = Join(AllCapGrade, AllVoltGrade, AllEndCap, AllEndEng);

        /// <summary>
        /// The precision and pulse formation lines (精密一体机, 脉冲分容, BTSPF): every item the
        /// condition grid lays out (voltages, capacities, pulse values, energies, resistances).
        /// </summary>
        public static readonly type[] JMYW_DefaultType = new type[]
        {
            type.电压, type.电压DP, type.电压DP1, type.电压DP2, type.电压DPR, type.电压TTP, type.电压Ttp1, type.电压Ttp2, type.电压TTPR,
            type.电压CP, type.分选CP, type.分容CP, type.Balance, type.Capacity, type.Capgrade, type.PF1Cap, type.PF2Cap,
            type.电压分容10, type.电压分容15, type.DPF, type.DPF1, type.DPF2, type.DPR, type.DCR, type.下极耳短路判别, type.短路判别,
            type.Power, type.能量q, type.能量q1, type.能量q2, type.能量q3, type.能量kwh, type.DCH1, type.DCH2, type.DCH3, type.DCH4, type.DCH5,
            type.Spec, type.匹配, type.总容量,
        };

        /// <summary>
        /// The AHLS lines (AHJF, 前段化成, 后段化成, SORTING ...): the voltage, the capacity grades and
        /// the total end step (AutoLine's AHLS judgement reads them).
        /// </summary>
        public static readonly type[] AHLS_DefaultType = Join(new System.Collections.Generic.List<type> { type.Voltage }, AllCapGrade, new System.Collections.Generic.List<type> { type.TotalEndStep });

        /// <summary>
        /// 聚能组合工步: the DCR.
        /// </summary>
        public static readonly type[] JQDcrType = new type[] { type.DCR };

        /// <summary>
        /// CTE30: the end capacity and end energy grades (AutoLine's CTE judgement reads AllEndCap
        /// and AllEndEng).
        /// </summary>
        public static readonly type[] CTEType = Join(AllEndCap, AllEndEng);

        /// <summary>
        /// Every other line: capacity, capacity grade, voltage and DCR.
        /// </summary>
        public static readonly type[] DefaultType = new type[] { type.Capacity, type.Capgrade, type.电压, type.DCR };

        /// <summary>
        /// A capacity grade (CapGrade1 to CapGrade5): judged by a capacity range in mAh on a step.
        /// </summary>
        public static bool IsCapgrade(type t)
        {
            return DicCapGrade.ContainsKey(t);
        }

        private static type[] Join(params System.Collections.Generic.List<type>[] lists)
        {
            System.Collections.Generic.List<type> all = new System.Collections.Generic.List<type>();
            foreach (System.Collections.Generic.List<type> list in lists)
            {
                all.AddRange(list);
            }
            return all.ToArray();
        }
    }
}
