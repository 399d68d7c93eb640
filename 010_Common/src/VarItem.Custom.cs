using System;
using System.Collections.Generic;
using System.Globalization;

namespace Common
{
    public partial class VarItem
    {
        /// <summary>
        /// Makes this the user's variable v: its number, name, formula, unit, value type and
        /// default.
        /// </summary>
        public void SetVarCustom(VarCustom v)
        {
            if (v == null)
                return;
            VarID = v.VarID;
            Name = v.Name;
            Description = v.Description;
            Unit = v.Unit;
            ValueType = v.DataType;
            Default = v.DefaultValue.ToString(CultureInfo.InvariantCulture);
            VarBuildInType = VarBuildIn.Type.None;
        }
    }
}
