namespace Common.BTSJudgOKNG
{
    public partial class BTSJudgOKNGResult
    {
        /// <summary>
        /// The DCR lines: DCR in range, out of range, and NG for a cell that gave no data
        /// (AutoLine's DCR export sends DOK, NG_DCIR and NG).
        /// </summary>
        public static readonly type[] DcrType = new type[] { type.DOK, type.NG_DCIR, type.NG };

        /// <summary>
        /// The coulomb-intersection line: the four outcomes the page numbers 0 to 3.
        /// </summary>
        public static readonly type[] KbCapDcrType = new type[] { type.OverCapOK, type.Capacity, type.OverCapNG, type.UnderCapNG };

        /// <summary>
        /// 细胞脱注.
        /// </summary>
        public static readonly type[] XjtnType = new type[] { type.OK, type.NG };

        /// <summary>
        /// BTS常规筛选 (and FormationPolar, QTJC).
        /// </summary>
        public static readonly type[] DFDdcrType = new type[] { type.OK, type.NG };

        /// <summary>
        /// DFD112: OK, the voltage and capacity gaps of formation and capacity, time and step
        /// errors, NG (AutoLine's 112 judgement gives them).
        /// </summary>
        public static readonly type[] DFD112Type = new type[] { type.OK, type.VOLGAP, type.CAPGAP, type.CVGAP, type.DCAPGAP, type.TIME, type.STEP, type.NG };

        /// <summary>
        /// LW112: data read, capacity, voltage, end capacity or end energy out of every grade,
        /// channel not used (AutoLine's Lw112 judgement gives them).
        /// </summary>
        public static readonly type[] DFDLW112Type = new type[] { type.FileOk, type.CapOut, type.VoltOut, type.EndCapOut, type.EndEngOut, type.ChannelOut };

        /// <summary>
        /// The AHLS lines: voltage too low, capacity above every grade, too few end steps, and the
        /// capacity grades.
        /// </summary>
        public static readonly type[] AhlsType = new type[] { type.Capacity_Low, type.CapacityTop, type.TotalEndStepLess, type.CapGrade1, type.CapGrade2, type.CapGrade3, type.CapGrade4, type.CapGrade5 };

        /// <summary>
        /// 聚能组合工步: OK, NG, invalid and pending (AutoLine's JQ result reading).
        /// </summary>
        public static readonly type[] JQdcrType = new type[] { type.OK, type.NG, type.无效, type.待定 };

        /// <summary>
        /// CTE30: data read, end capacity or end energy out of every grade, channel not used.
        /// </summary>
        public static readonly type[] CTEDefaultType = new type[] { type.FileOk, type.EndCapOut, type.EndEngOut, type.ChannelOut };

        /// <summary>
        /// Every other line.
        /// </summary>
        public static readonly type[] DefaultType = new type[] { type.OK, type.NG };

        /// <summary>
        /// The result a name shown by Text stands for. A name no result has throws, as the page's
        /// int.Parse beside it does for a bad code.
        /// </summary>
        public static type TextToType(string text)
        {
            return (type)System.Enum.Parse(typeof(type), text.Trim());
        }
    }
}
