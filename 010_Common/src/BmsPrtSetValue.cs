using System;

namespace Common
{
    /// <summary>
    /// The BMS protection setting of a step (the SETVALUE_BMS limit): the parameter value sent to the
    /// cabinet as the BMS communication error setting.
    /// </summary>
    public class BmsPrtSetValue
    {
        public uint ParaValue { get; set; }

        public BmsPrtSetValue Clone()
        {
            return (BmsPrtSetValue)MemberwiseClone();
        }

        public override string ToString()
        {
            return ParaValue.ToString();
        }
    }
}
