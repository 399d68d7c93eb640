using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The BMS protection setting of a step (the SETVALUE_BMS limit): the buses (CAN/RS485 message
    /// files or the SMBUS file, by name) whose communication error is protected, and the parameter
    /// value sent to the cabinet as the BMS communication error setting (bit i for the i-th bus the
    /// window offers).
    /// </summary>
    public class BmsPrtSetValue
    {
        public uint ParaValue { get; set; }

        public List<string> ListPrtSet { get; set; } = new List<string>();

        public BmsPrtSetValue Clone()
        {
            BmsPrtSetValue value = (BmsPrtSetValue)MemberwiseClone();
            value.ListPrtSet = new List<string>(ListPrtSet);
            return value;
        }

        public override string ToString()
        {
            if (ListPrtSet.Count == 0)
            {
                return ParaValue.ToString();
            }
            return string.Format("{0}({1})", ParaValue, string.Join(",", ListPrtSet));
        }
    }
}
