using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One register write of an LED item in the specified (register) protocol: which LED state,
    /// the function code, the register and bit addresses, the data type and the values written.
    /// </summary>
    public class LedSpecifyInfo
    {
        public LedSpecifyInfo()
        {
        }

        /// <summary>
        /// A new row starts with the first read (bRead) or write code the protocol type offers.
        /// </summary>
        public LedSpecifyInfo(AdapterEnum.ProtoTypes protoType, bool bRead)
        {
            List<AdapterEnum.FunTypes> list = AdapterEnum.GetAllFunTypes(protoType, bRead);
            if (list.Count > 0)
                FunType = list[0];
        }

        public AdapterEnum.LedTypes LedType { get; set; }

        public AdapterEnum.SendDataTypes SendDataType { get; set; }

        public AdapterEnum.FunTypes FunType { get; set; }

        public string RegAddr { get; set; } = "";

        public string RegBitAddr { get; set; } = "";

        public List<string> ListLedTargetValue { get; set; } = new List<string>();

        /// <summary>
        /// The values written, as the grid shows them: joined with commas.
        /// </summary>
        public string GetLedTargetValueStr()
        {
            return string.Join(",", ListLedTargetValue);
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public LedSpecifyInfo Clone()
        {
            return StepXml.FromElement<LedSpecifyInfo>(StepXml.ToElement("LedSpecifyInfo", this));
        }
    }
}
