using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The record table of a 9S step: the built-in variables every step records, then the ones
    /// the user adds.
    /// </summary>
    public class DfCustom
    {
        /// <summary>
        /// The built-in variables a new step records: voltage, current, capacity, energy, step
        /// and total time, power.
        /// </summary>
        public static readonly List<VarBuildIn.Type> ListBuildInDf = new List<VarBuildIn.Type>
        {
            VarBuildIn.Type.V_Volt,
            VarBuildIn.Type.V_Curr,
            VarBuildIn.Type.V_Cap,
            VarBuildIn.Type.V_Eng,
            VarBuildIn.Type.V_StepTime,
            VarBuildIn.Type.V_TotalTime,
            VarBuildIn.Type.V_Power,
        };

        public List<DfParam> ListBuildInDfParam { get; set; } = new List<DfParam>();

        public List<DfParam> ListCustomDfParam { get; set; } = new List<DfParam>();

        /// <summary>The built-in entries, then the user's.</summary>
        public List<DfParam> ListAllDfParam
        {
            get
            {
                List<DfParam> list = new List<DfParam>(ListBuildInDfParam);
                list.AddRange(ListCustomDfParam);
                return list;
            }
        }
    }
}
