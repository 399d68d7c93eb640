using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A frame a control step writes in the user-defined (custom) protocol: its name, the request
    /// data, the answer's head, tail and length, how the data is made (content and input type)
    /// and the write elements sent after it.
    /// </summary>
    public class AdapterCtrlCustomMsg
    {
        public string Name { get; set; } = "";

        public string ReqData { get; set; } = "";

        public string RespHeadData { get; set; } = "";

        public string RespTailData { get; set; } = "";

        public string RespLen { get; set; } = "";

        public AdapterEnum.DataContentTypes DataContentType { get; set; }

        public AdapterEnum.InputTypes InputType { get; set; }

        public List<AdapterWriteElement> ListExtraAction { get; set; } = new List<AdapterWriteElement>();

        public string GetExtraActionStr()
        {
            return AdapterWriteElement.GetExtraActionStr(ListExtraAction);
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterCtrlCustomMsg Clone()
        {
            return StepXml.FromElement<AdapterCtrlCustomMsg>(StepXml.ToElement("AdapterCtrlCustomMsg", this));
        }
    }
}
