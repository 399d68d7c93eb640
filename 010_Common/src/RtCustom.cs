using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// The real-time table of a 9S step: which variables a running channel reports, in order.
    /// The channel's reported values (Channel.ListRtValue9) are one number per entry, in the
    /// order of ListRtParam, each in its entry's unit.
    /// </summary>
    public class RtCustom
    {
        /// <summary>
        /// The built-in variables a new step reports: voltage, current, capacity, energy, step and
        /// total time, power, and the first auxiliary voltage and temperature.
        /// </summary>
        public static readonly List<VarBuildIn.Type> ListBuildInRt = new List<VarBuildIn.Type>
        {
            VarBuildIn.Type.V_Volt,
            VarBuildIn.Type.V_Curr,
            VarBuildIn.Type.V_Cap,
            VarBuildIn.Type.V_Eng,
            VarBuildIn.Type.V_StepTime,
            VarBuildIn.Type.V_TotalTime,
            VarBuildIn.Type.V_Power,
            VarBuildIn.Type.V_AuxVolt,
            VarBuildIn.Type.V_AuxTemp,
        };

        public List<RtParam> ListRtParam { get; set; } = new List<RtParam>();

        public int Count()
        {
            return ListRtParam == null ? 0 : ListRtParam.Count;
        }

        /// <summary>
        /// The auxiliary entries (aux voltage and temperature), each with the name a view shows.
        /// </summary>
        public List<Tuple<string, RtParam>> GetAllAuxType()
        {
            List<Tuple<string, RtParam>> list = new List<Tuple<string, RtParam>>();
            if (ListRtParam == null)
                return list;
            foreach (RtParam p in ListRtParam)
            {
                if (p != null && VarBuildIn.IsAux(p.VarBuildInType))
                    list.Add(new Tuple<string, RtParam>(p.ShowName, p));
            }
            return list;
        }

        /// <summary>
        /// The value reported for entry p, in its family's base unit (s, V, A, Ah, Wh, ℃ ...);
        /// 0 when p is not in the table or no value came for it.
        /// </summary>
        public double GetValueFloatBase(List<double> listValue, RtParam p)
        {
            if (listValue == null || p == null || ListRtParam == null)
                return 0;
            int n = ListRtParam.IndexOf(p);
            if (n < 0)
                n = ListRtParam.FindIndex(x => x.Name == p.Name);
            if (n < 0 || n >= listValue.Count)
                return 0;
            return Unit.ToBase(listValue[n], p.Unit);
        }

        /// <summary>
        /// The value of the first entry of the built-in variable t, in its base unit; 0 when the
        /// table does not report t.
        /// </summary>
        public double GetValueFloatBase(List<double> listValue, VarBuildIn.Type t)
        {
            RtParam p = ListRtParam == null ? null : ListRtParam.FirstOrDefault(x => x.VarBuildInType == t);
            return GetValueFloatBase(listValue, p);
        }

        /// <summary>The channel's total test time in seconds.</summary>
        public ulong GetChlTotalTime(List<double> listValue)
        {
            double d = GetValueFloatBase(listValue, VarBuildIn.Type.V_TotalTime);
            return d <= 0 ? 0 : (ulong)Math.Round(d);
        }

        /// <summary>The step's capacity in Ah.</summary>
        public double GetCap(List<double> listValue)
        {
            return GetValueFloatBase(listValue, VarBuildIn.Type.V_Cap);
        }

        /// <summary>The step's energy in Wh.</summary>
        public double GetEng(List<double> listValue)
        {
            return GetValueFloatBase(listValue, VarBuildIn.Type.V_Eng);
        }
    }
}
