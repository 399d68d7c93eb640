using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A variable of a step file (built-in, custom, output ...): its name, kind, unit and default.
    /// A built-in one takes its name, unit and value type from its VarBuildIn type.
    /// </summary>
    public class VarItem
    {
        public VarItem()
        {
        }

        public VarItem(Types t)
        {
            T = t;
        }

        public string Default { get; set; } = "";

        public string Description { get; set; } = "";

        public string Name { get; set; } = "";

        public VarItem.Types T { get; set; }

        public Unit.UnitIndex Unit { get; set; }

        public ValueType.Type ValueType { get; set; }

        public VarBuildIn.Type VarBuildInType { get; set; }

        public uint VarID { get; set; }

        /// <summary>
        /// Makes this the built-in variable t: its number, name, unit and value type, default 0.
        /// </summary>
        public void SetVarBuildInType(VarBuildIn.Type t)
        {
            VarBuildInType = t;
            VarID = (uint)t;
            Name = VarBuildIn.Name(t);
            Description = Name;
            Unit = VarBuildIn.GetUnit(t);
            ValueType = VarBuildIn.GetValueType(t);
            Default = "0";
        }

        public enum Types
        {
            BuildIn = 0,
            CUSTOM = 1,
            CustomControl = 2,
            CustomVarItem = 3,
            ExtraOperation = 4,
            Output = 5,
            VarBuildIn = 6,
        }
    }
}
