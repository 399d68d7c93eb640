using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// What every variable of a 9S step file has: its number, name, description and value type.
    /// </summary>
    public class VarBase
    {
        public uint VarID { get; set; }

        public string Name { get; set; } = "";

        public string Description { get; set; } = "";

        public ValueType.Type DataType { get; set; }
    }
}
