using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// An external PLC adapter: its connection and the elements it reads and writes.
    /// </summary>
    public class AdapterPlc
    {
        public string CommTimeout { get; set; } = "";

        public string CommType { get; set; } = "";

        public string DevAddr { get; set; } = "";

        public CommErrJudgeLogic ErrJudgeLogic { get; set; } = new CommErrJudgeLogic();

        public string FrameCommInterval { get; set; } = "";

        public string Ip { get; set; } = "";

        public AdapterLed Led { get; set; } = new AdapterLed();

        public AdapterPlcPlcRead PlcRead { get; set; } = new AdapterPlcPlcRead();

        public AdapterPlcWrite PlcWrite { get; set; } = new AdapterPlcWrite();

        public string Port { get; set; } = "";

        public AdapterEnum.ProtoTypes ProtoType { get; set; }

        public string Remark { get; set; } = "";

        public string RepeatReadNum { get; set; } = "";

        public AdapterTempFollow TempFollow { get; set; } = new AdapterTempFollow();

        public string Type { get; set; } = "";

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterPlc Clone()
        {
            return StepXml.FromElement<AdapterPlc>(StepXml.ToElement("AdapterPlc", this));
        }
    }
}
