using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The BMS protection setting of a step (the SETVALUE_BMS limit): the parameter value sent to the
    /// cabinet as the BMS communication error setting.
    /// </summary>
    public class BmsPrtSetValue
    {
        public uint ParaValue { get; set; }

        /// <summary>
        /// The BMS signals the protection set watches; a set with none sends no communication
        /// error limit.
        /// </summary>
        public List<string> ListPrtSet { get; set; } = new List<string>();

        public BmsPrtSetValue Clone()
        {
            BmsPrtSetValue copy = (BmsPrtSetValue)MemberwiseClone();
            copy.ListPrtSet = new List<string>(ListPrtSet);
            return copy;
        }

        public override string ToString()
        {
            return ParaValue.ToString();
        }
    }
}
