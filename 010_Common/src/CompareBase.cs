using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The comparison operator of a step condition (DBC, SMBus, BMS limit and step conditions), with the
    /// operator text the editors show for it. The numbers are the ones the protocol's condition operator
    /// uses (1 equal, 3 greater, 4 greater or equal, 5 less, 6 less or equal).
    /// </summary>
    public class CompareBase
    {
        public enum compareType
        {
            Equal = 1,
            Larger = 3,
            LargerEqual = 4,
            Less = 5,
            LessEqual = 6,
            /// <summary>No comparison (a side is blank).</summary>
            ctNone = 0,
            // The names the other callers give the same operators and compare results.
            EQUAL = Equal,
            ctEqual = Equal,
            CPEIN = Equal,
            GT = Larger,
            Large = Larger,
            ctBigger = Larger,
            GE = LargerEqual,
            LargeOrEqual = LargerEqual,
            CPLT = Less,
            ctSmall = Less,
            TIME_LESS = Less,
            // A limit pair's check (TelletiaPrtWhole): the base it is compared against, the lower
            // limit, is the larger, as a number or as entered; CompareValue(upper, lower) gives Less.
            BaseNumberLarge = Less,
            BaseLiteralLarge = Less,
            // the 9S step list's names
            LARGER_THAN = Larger,
            LESS_THAN = Less,
            GreaterEqual = LargerEqual,
        }

        /// <summary>
        /// Every operator a condition may hold, in the order the operator columns list them.
        /// </summary>
        public static readonly List<compareType> AllCompareType = new List<compareType>
        {
            compareType.Larger, compareType.LargerEqual, compareType.Less, compareType.LessEqual, compareType.Equal,
        };

        /// <summary>
        /// The operators left in an operator editor for ordinary (measured value) conditions; the editors
        /// keep the full list only for switch-like conditions (IO, standby), where equality is what counts.
        /// </summary>
        public static readonly List<compareType> DefaultCompareType = new List<compareType>
        {
            compareType.Larger, compareType.LargerEqual, compareType.Less, compareType.LessEqual,
        };

        /// <summary>
        /// The operators a BMS signal limit may use.
        /// </summary>
        public static readonly List<compareType> DefaultBmsLimitCompareType = new List<compareType>
        {
            compareType.Larger, compareType.LargerEqual, compareType.Less, compareType.LessEqual, compareType.Equal,
        };

        public static string Text(compareType t)
        {
            switch (t)
            {
                case compareType.Equal:
                    return "=";
                case compareType.Larger:
                    return ">";
                case compareType.LargerEqual:
                    return ">=";
                case compareType.Less:
                    return "<";
                case compareType.LessEqual:
                    return "<=";
                default:
                    return t.ToString();
            }
        }

        /// <summary>
        /// The operator a text shown by Text stands for; a text no operator shows gives Larger.
        /// </summary>
        public static compareType TextToCompareType(string text)
        {
            string s = text == null ? "" : text.Trim();
            foreach (compareType t in AllCompareType)
            {
                if (Text(t) == s)
                {
                    return t;
                }
            }
            return compareType.Larger;
        }
    }
}
