using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A read message of the user-defined (custom) protocol: how it is sent (request/answer or
    /// listen), the request data, the answer's head, tail and length, how the data is made
    /// (content and input type), the values read from the answer and its special package.
    /// </summary>
    public class ReadCustomMsg
    {
        public AdapterEnum.TxRxModes TRMode { get; set; }

        public string ReqData { get; set; } = "";

        public string RespHeadData { get; set; } = "";

        public string RespTailData { get; set; } = "";

        public string RespLen { get; set; } = "";

        public AdapterEnum.DataContentTypes DataContentType { get; set; }

        public AdapterEnum.InputTypes InputType { get; set; }

        public string Name { get; set; } = "";

        public List<AdapterSignal> ListSignal { get; set; } = new List<AdapterSignal>();

        public AdapterSpecialPackage SpecialPackage { get; set; } = new AdapterSpecialPackage();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public ReadCustomMsg Clone()
        {
            return StepXml.FromElement<ReadCustomMsg>(StepXml.ToElement("ReadCustomMsg", this));
        }
    }
}
