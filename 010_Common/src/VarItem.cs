using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A variable of a step file (built-in, custom, output ...): its name, kind, unit and default.
    /// </summary>
    public class VarItem
    {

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
