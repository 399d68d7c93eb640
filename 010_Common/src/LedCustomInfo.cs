using System;

namespace Common
{
    /// <summary>
    /// One LED state of an LED item in the user-defined (custom) protocol: the LED state and the
    /// value that means it, the request frame's head and tail around the data, the answer's head,
    /// tail and length, how the data is made (send data type, factor, offset, write format, data
    /// content and input type) and the frame's check.
    /// </summary>
    public class LedCustomInfo
    {
        public LedCustomInfo()
        {
        }

        /// <summary>
        /// A new row for a PLC of the given protocol; the custom protocol's rows start empty.
        /// </summary>
        public LedCustomInfo(AdapterEnum.ProtoTypes protoType)
        {
        }

        public AdapterEnum.LedTypes LedType { get; set; }

        public AdapterEnum.SendDataTypes SendDataType { get; set; }

        public string LedTargetValue { get; set; } = "";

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

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public LedCustomInfo Clone()
        {
            return StepXml.FromElement<LedCustomInfo>(StepXml.ToElement("LedCustomInfo", this));
        }
    }
}
