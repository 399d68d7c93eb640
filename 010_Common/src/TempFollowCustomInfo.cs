using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One frame of a temperature-follow item in the user-defined (custom) protocol: the request
    /// frame's head and tail around the temperature, the answer's head, tail and length, the ratio
    /// and offset applied to the temperature, how the data is made (content, input type, write
    /// format), the frame's check and the write elements sent after it.
    /// </summary>
    public class TempFollowCustomInfo
    {
        public string ReqHeadData { get; set; } = "";

        public string ReqTailData { get; set; } = "";

        public string RespHeadData { get; set; } = "";

        public string RespTailData { get; set; } = "";

        public string RespLen { get; set; } = "";

        public string Factor { get; set; } = "1";

        public string Offset { get; set; } = "0";

        public AdapterEnum.DataContentTypes DataContentType { get; set; }

        public AdapterEnum.InputTypes InputType { get; set; }

        public InsertDataFormat InsertFormat { get; set; } = new InsertDataFormat();

        public CheckInfo CheckInfo { get; set; } = new CheckInfo();

        public List<AdapterWriteElement> ListExtraAction { get; set; } = new List<AdapterWriteElement>();

        public string GetExtraActionStr()
        {
            return AdapterWriteElement.GetExtraActionStr(ListExtraAction);
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public TempFollowCustomInfo Clone()
        {
            return StepXml.FromElement<TempFollowCustomInfo>(StepXml.ToElement("TempFollowCustomInfo", this));
        }
    }
}
