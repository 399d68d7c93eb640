using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A write message of the user-defined (custom) protocol: its name and layer, the request
    /// frame's head and tail around the data, the answer's head, tail and length, how the data is
    /// made (content and input type), the first values written, the values filled in when it is
    /// sent and the frame's check.
    /// </summary>
    public class WriteCustomMsg
    {
        public string Name { get; set; } = "";

        public string LevelIndex { get; set; } = "";

        public string ReqHeadData { get; set; } = "";

        public string ReqTailData { get; set; } = "";

        public string RespHeadData { get; set; } = "";

        public string RespTailData { get; set; } = "";

        public string RespLen { get; set; } = "";

        public AdapterEnum.DataContentTypes DataContentType { get; set; }

        public AdapterEnum.InputTypes InputType { get; set; }

        public List<string> ListInitValue { get; set; } = new List<string>();

        public List<SingleDataWrite> ListValue { get; set; } = new List<SingleDataWrite>();

        public CheckInfo CheckInfo { get; set; } = new CheckInfo();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public WriteCustomMsg Clone()
        {
            return StepXml.FromElement<WriteCustomMsg>(StepXml.ToElement("WriteCustomMsg", this));
        }
    }
}
