using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One register write of a temperature-follow item in the specified (register) protocol: the
    /// function code, the register (and bit) and register count, the ratio and offset applied to
    /// the temperature and the format it is written in.
    /// </summary>
    public class TempFollowSpecifyInfo
    {
        public TempFollowSpecifyInfo()
        {
        }

        /// <summary>
        /// A new row starts with the first read (bRead) or write code the protocol type offers.
        /// </summary>
        public TempFollowSpecifyInfo(AdapterEnum.ProtoTypes protoType, bool bRead)
        {
            List<AdapterEnum.FunTypes> list = AdapterEnum.GetAllFunTypes(protoType, bRead);
            if (list.Count > 0)
                FunType = list[0];
        }

        public AdapterEnum.FunTypes FunType { get; set; }

        public string RegAddr { get; set; } = "";

        public string RegBitAddr { get; set; } = "";

        public string WriteRegLen { get; set; } = "";

        public string Factor { get; set; } = "1";

        public string Offset { get; set; } = "0";

        public InsertDataFormat InsertFormat { get; set; } = new InsertDataFormat();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public TempFollowSpecifyInfo Clone()
        {
            return StepXml.FromElement<TempFollowSpecifyInfo>(StepXml.ToElement("TempFollowSpecifyInfo", this));
        }

        /// <summary>
        /// The write elements sent after this write.
        /// </summary>
        public List<AdapterWriteElement> ListExtraAction { get; set; } = new List<AdapterWriteElement>();

        public string GetExtraActionStr()
        {
            return AdapterWriteElement.GetExtraActionStr(ListExtraAction);
        }
    }
}
