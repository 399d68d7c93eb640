using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One column of the DCIR report (T), shown in the report settings by its text.
    /// </summary>
    [Serializable]
    public class DcirReportParam
    {
        public enum type
        {
            testID,
            chlID,
            startTime,
            v1Value,
            i1Curr,
            v2Value,
            i2Curr,
            deltaV,
            deltaI,
            ir,
            grade,
        }

        /// <summary>
        /// Every column the report can write, in their order.
        /// </summary>
        public static List<type> AllType
        {
            get { return new List<type>((type[])Enum.GetValues(typeof(type))); }
        }

        /// <summary>
        /// The columns written when none are set: every column.
        /// </summary>
        public static List<type> DefalutType
        {
            get { return AllType; }
        }

        public DcirReportParam(type t)
        {
            T = t;
        }

        public type T { get; set; }

        /// <summary>
        /// The column's head, without its unit.
        /// </summary>
        public static string Text(type t)
        {
            switch (t)
            {
                case type.testID:
                    return Resource.Resource.testID;
                case type.chlID:
                    return Resource.Resource.chlID;
                case type.startTime:
                    return Resource.Resource.StartTime;
                case type.v1Value:
                    return "V1";
                case type.i1Curr:
                    return "I1";
                case type.v2Value:
                    return "V2";
                case type.i2Curr:
                    return "I2";
                case type.deltaV:
                    return "ΔV";
                case type.deltaI:
                    return "ΔI";
                case type.ir:
                    return Resource.Resource.DCIR;
                default:
                    return Resource.Resource.grade;
            }
        }

        /// <summary>
        /// The unit the column's values are shown in; reserved for a column without one.
        /// </summary>
        public static Unit.type Unit(type t)
        {
            switch (t)
            {
                case type.v1Value:
                case type.v2Value:
                case type.deltaV:
                    return Common.Unit.type.V;
                case type.i1Curr:
                case type.i2Curr:
                case type.deltaI:
                    return Common.Unit.type.Curr;
                case type.ir:
                    return Common.Unit.type.m__;
                default:
                    return Common.Unit.type.reserved;
            }
        }

        public override string ToString()
        {
            return Text(T);
        }
    }
}
