using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A value of a 9S step that is either a number (Value, as text in its base unit) or a
    /// variable of the step file (Var). An auxiliary variable is named by the aux channel it
    /// reads: "AuxVolt_3" reads aux channel 3 (AuxID). The grids show it by ToString: the
    /// variable's name, or the number.
    /// </summary>
    public class ParamValueBase
    {
        public VarParam Var { get; set; }

        /// <summary>The number, as text in its base unit; "" for a variable.</summary>
        public string Value { get; set; } = "";

        public bool IsVar
        {
            get { return Var != null; }
        }

        /// <summary>The aux channel an auxiliary variable reads.</summary>
        public uint AuxID { get; set; }

        public VarBuildIn.Type VarBuildInType
        {
            get { return Var == null || Var.Var == null ? VarBuildIn.Type.None : Var.Var.VarBuildInType; }
        }

        /// <summary>
        /// The variable's name ("" for a number); an auxiliary variable's name carries AuxID.
        /// </summary>
        public string VarName
        {
            get
            {
                if (!IsVar)
                    return "";
                if (VarBuildIn.IsAux(VarBuildInType))
                    return VarBuildIn.Name(VarBuildInType, AuxID);
                return Var.Name;
            }
        }

        /// <summary>
        /// Makes this the variable p. An aux variable reads p's AuxID, or where that is 0 the
        /// channel its name ends in ("AuxVolt_3": 3), else channel 1.
        /// </summary>
        public void SetValue(VarParam p)
        {
            Var = p;
            Value = "";
            if (p == null)
                return;
            uint n = p.AuxID;
            if (n == 0)
            {
                string name = p.Name ?? "";
                int i = name.LastIndexOf('_');
                if (i < 0 || !uint.TryParse(name.Substring(i + 1), out n))
                    n = 1;
            }
            AuxID = n;
        }

        /// <summary>Makes this the number value (text in its base unit).</summary>
        public void SetValue(string value)
        {
            Var = null;
            Value = value ?? "";
        }

        /// <summary>The value as text: the variable's name, or the number in its base unit.</summary>
        public string Text
        {
            get { return ToString(); }
        }

        /// <summary>
        /// The value as shown in sysUnit's unit of family t: a variable by its name.
        /// </summary>
        public string GetValue(SystemUnit sysUnit, Unit.type t, float currRange = 0)
        {
            if (IsVar)
                return VarName;
            if (sysUnit == null || string.IsNullOrWhiteSpace(Value))
                return Value;
            return sysUnit.ToDisplayValueStr(Value, t, currRange);
        }

        /// <summary>
        /// Takes text as shown in sysUnit's unit of family t and keeps it as a number in the base
        /// unit; the variable's own name leaves the variable in place.
        /// </summary>
        public void SetValue(string text, SystemUnit sysUnit, Unit.type t)
        {
            if (IsVar && text == VarName)
                return;
            Var = null;
            if (sysUnit == null || string.IsNullOrWhiteSpace(text))
                Value = text ?? "";
            else
                Value = sysUnit.ToBaseValueStr(text, t);
        }

        public ParamValueBase Clone()
        {
            return (ParamValueBase)MemberwiseClone();
        }

        public override string ToString()
        {
            return IsVar ? VarName : Value;
        }
    }
}
