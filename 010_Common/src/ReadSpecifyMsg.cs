using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A read message of the specified (register) protocol: the function code, the first
    /// register (and bit), how many registers and the values read from them.
    /// </summary>
    public class ReadSpecifyMsg
    {
        public ReadSpecifyMsg()
        {
        }

        /// <summary>
        /// A new message starts with the first read code the protocol type offers.
        /// </summary>
        public ReadSpecifyMsg(AdapterEnum.ProtoTypes protoType)
        {
            List<AdapterEnum.FunTypes> list = AdapterEnum.GetAllFunTypes(protoType, true);
            if (list.Count > 0)
                FunType = list[0];
        }

        public AdapterEnum.FunTypes FunType { get; set; }

        public string RegAddr { get; set; } = "";

        public string RegBitAddr { get; set; } = "";

        public string RegCount { get; set; } = "";

        public string Name { get; set; } = "";

        public List<AdapterSignal> ListSignal { get; set; } = new List<AdapterSignal>();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public ReadSpecifyMsg Clone()
        {
            return StepXml.FromElement<ReadSpecifyMsg>(StepXml.ToElement("ReadSpecifyMsg", this));
        }
    }
}
