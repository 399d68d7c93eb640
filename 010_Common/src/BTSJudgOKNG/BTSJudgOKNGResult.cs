/*
 * Lists every judgment result a cell or tray can be given. It offers helpers to name a result, to
 * map a capacity grade number to its result, and to reach the five OCV grades as class constants.
 * The enum declares no explicit numbers, so each member's numeric value is its position counted
 * from 0.
 */
namespace Common.BTSJudgOKNG
{
    /// <summary>
    /// The results a judged cell or tray can get; the line's config maps each to the code sent
    /// on (AutoLineSysConfig.DicJudgResults).
    /// </summary>
    public partial class BTSJudgOKNGResult
    {
        /// <summary>
        /// Judge result.
        /// </summary>
        public enum type
        {
            /// <summary>
            /// The numbering follows declaration order, so OK is 0, Ok is 1, and so on. Inserting
            /// or reordering a member shifts the numbers of all later ones, while the names
            /// returned by Text stay the same.
            /// </summary>
            OK,
            Ok,
            Ok_Ok,
            OK_MINUS,
            OK判,
            PASS,
            DOK,
            FileOk,
            OkNoStartCh,
            OkNoStartCh_112,
            OkNoStartCh_2014,
            NG,
            Ng,
            eNG,
            NG判,
            NG_CapGrade,
            NG_Capa,
            NG_DCIR,
            NG_DY,
            NG_EndDCur,
            NG_EndDCur_2014,
            NG_IRRange,
            NG_JudgResultBad,
            NG_LineCount,
            NG_NoStart,
            NG_StandVoltValue,
            NG_StandVoltValue_2014,
            NG_StepCount,
            NG_StepCount_2014,
            NG_Volt,
            NG_VoltGrade,
            CAPGAP,
            CVGAP,
            DCAPGAP,
            VOLGAP,
            CapIsCellOKNG,
            CapNG,
            CapOut,
            Capacity,
            CapacityTop,
            Capacity_Low,
            ChannelOut,
            ChgCap,
            DcirFail,
            Empty,
            EndCapOut,
            EndEngOut,
            End_CapacityNG,
            Eng点能NG,
            Fail,
            OverCapNG,
            OverCapOK,
            ProcessJudgErr,
            STEP,
            StepIsCellOKNG,
            StepNG,
            TIME,
            TotLoopTime,
            TotalEndStepLess,
            UnderCapNG,
            VolIsCellOKNG,
            VolNG,
            Volt,
            VoltOut,
            VoltOver,
            ir值过大,
            ir值过小,
            ocv过大,
            ocv过小,
            其他错误,
            工步执行失败,
            待定,
            扫码判NG,
            扫码判无电芯,
            扫码判有电芯,
            无效,
            无电池,
            无盘条码,
            烧录_条码OK,
            电芯在位数量不足判NG,
            终检_容量NG,
            终检_工步NG,
            终检_电压NG,
            老化NG,
            /// <summary>
            /// Reached by number through DicCapGrade. Only grades 1 to 5 have an entry, so another
            /// number fails an indexer lookup and gives false from TryGetValue.
            /// </summary>
            CapGrade1,
            CapGrade2,
            CapGrade3,
            CapGrade4,
            CapGrade5,
            /// <summary>
            /// These five follow CapGrade5 in the numbering and are also reachable through the
            /// class constants below.
            /// </summary>
            OCV_SELF_L,
            OCV_SELF_R,
            OCV_OTHER_L,
            OCV_OTHER_R,
            OCV_NG,
        }

        /// <summary>
        /// The name a result is shown by.
        /// </summary>
        public static string Text(type t)
        {
            // Gives the member's declared name exactly as written, the non-ASCII ones included. A
            // value that matches no declared member comes back as its digits.
            return t.ToString();
        }

        /// <summary>
        /// The result a capacity grade (1 to 5) gives.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<int, type> DicCapGrade = new System.Collections.Generic.Dictionary<int, type>
        {
            { 1, type.CapGrade1 },
            { 2, type.CapGrade2 },
            { 3, type.CapGrade3 },
            { 4, type.CapGrade4 },
            { 5, type.CapGrade5 },
        };

        /// <summary>
        /// The five OCV grades, under the names the OCV line preset numbers them 0 to 4 by.
        /// </summary>
        public const type OCV_SELF_L = type.OCV_SELF_L;
        /// <summary>
        /// Each alias is the same enum value, so BTSJudgOKNGResult.OCV_NG and
        /// BTSJudgOKNGResult.type.OCV_NG compare equal.
        /// </summary>
        public const type OCV_SELF_R = type.OCV_SELF_R;
        public const type OCV_OTHER_L = type.OCV_OTHER_L;
        public const type OCV_OTHER_R = type.OCV_OTHER_R;
        public const type OCV_NG = type.OCV_NG;
    }
}
