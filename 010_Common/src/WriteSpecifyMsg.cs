using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A write message of the specified (register) protocol: its name and level, the function
    /// code, the register (and bit) it writes, how many registers, the first values written and
    /// the values filled in when it is sent.
    /// </summary>
    public class WriteSpecifyMsg
    {
        public WriteSpecifyMsg()
        {
        }

        /// <summary>
        /// A new message starts with the first read (bRead) or write code the protocol type offers
        /// and one value to write.
        /// </summary>
        public WriteSpecifyMsg(AdapterEnum.ProtoTypes protoType, bool bRead)
        {
            List<AdapterEnum.FunTypes> list = AdapterEnum.GetAllFunTypes(protoType, bRead);
            if (list.Count > 0)
                FunType = list[0];
            ListValue.Add(new SingleDataWrite(protoType, AdapterEnum.DataContentTypes.Data));
        }

        public string Name { get; set; } = "";

        public string LevelIndex { get; set; } = "";

        public AdapterEnum.FunTypes FunType { get; set; }

        public string RegAddr { get; set; } = "";

        public string RegBitAddr { get; set; } = "";

        public string WriteRegLen { get; set; } = "";

        public List<string> ListInitValue { get; set; } = new List<string>();

        public List<SingleDataWrite> ListValue { get; set; } = new List<SingleDataWrite>();

        /// <summary>
        /// The first values, as the grid shows them: joined with commas.
        /// </summary>
        public string GetInitDataStr()
        {
            return string.Join(",", ListInitValue);
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public WriteSpecifyMsg Clone()
        {
            return StepXml.FromElement<WriteSpecifyMsg>(StepXml.ToElement("WriteSpecifyMsg", this));
        }
    }
}
