using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One value written into a message: where it goes (Pos), the ratio and offset applied to the
    /// value before it is written, and the format it is written in.
    /// </summary>
    public class SingleDataWrite
    {
        public SingleDataWrite()
        {
        }

        public SingleDataWrite(AdapterEnum.ProtoTypes protoType, AdapterEnum.DataContentTypes contentType)
        {
            InsertFormat = new InsertDataFormat(contentType);
        }

        public string Pos { get; set; } = "";

        public string Factor { get; set; } = "1";

        public string Offset { get; set; } = "0";

        public InsertDataFormat InsertFormat { get; set; } = new InsertDataFormat();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public SingleDataWrite Clone()
        {
            return StepXml.FromElement<SingleDataWrite>(StepXml.ToElement("SingleDataWrite", this));
        }

        /// <summary>
        /// A value written in the format of the message's content type.
        /// </summary>
        public SingleDataWrite(AdapterEnum.DataContentTypes contentType)
        {
            InsertFormat = new InsertDataFormat(contentType);
        }
    }
}
