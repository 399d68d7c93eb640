using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A variable of a step file (built-in, custom, output ...): its name, kind, unit and default.
    /// </summary>
    public class VarItem
    {
        public string Default { get; set; } = "";

        public string Description { get; set; } = "";

        public string Name { get; set; } = "";

        public VarItem.Types T { get; set; }

        public string Unit { get; set; } = "";

        public string ValueType { get; set; } = "";

        public string VarBuildInType { get; set; } = "";

        public uint VarID { get; set; }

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
