using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A register write a control step sends (specified protocol): its name, the function code,
    /// the register (and bit), the values written and the write elements sent after it.
    /// </summary>
    public class AdapterCtrlSpecifyMsg
    {
        public AdapterCtrlSpecifyMsg()
        {
        }

        /// <summary>
        /// A new row starts with the first read (bRead) or write code the protocol offers.
        /// </summary>
        public AdapterCtrlSpecifyMsg(AdapterEnum.ProtocolTypes protoType, bool bRead)
        {
            List<AdapterEnum.FunTypes> list = AdapterEnum.GetAllFunTypes(protoType, bRead);
            if (list.Count > 0)
                FunType = list[0];
        }

        public string Name { get; set; } = "";

        public AdapterEnum.FunTypes FunType { get; set; }

        public string RegAddr { get; set; } = "";

        public string RegBitAddr { get; set; } = "";

        public List<string> ListData { get; set; } = new List<string>();

        public List<AdapterWriteElement> ListExtraAction { get; set; } = new List<AdapterWriteElement>();

        /// <summary>
        /// The values, as the grid shows them: joined with commas.
        /// </summary>
        public string GetDataStr()
        {
            return string.Join(",", ListData);
        }

        public string GetExtraActionStr()
        {
            return AdapterWriteElement.GetExtraActionStr(ListExtraAction);
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterCtrlSpecifyMsg Clone()
        {
            return StepXml.FromElement<AdapterCtrlSpecifyMsg>(StepXml.ToElement("AdapterCtrlSpecifyMsg", this));
        }
    }
}
