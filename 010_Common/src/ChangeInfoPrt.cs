using System;

namespace Common
{
    /// <summary>
    /// One protection value that differs between two ATL protection settings: the section (step
    /// type) it belongs to, its name within the section and its value before and after.
    /// </summary>
    public class ChangeInfoPrt
    {
        public StepChangeInfo.StepChangeType stepType { get; set; }

        /// <summary>
        /// The value's name within its section ("P2Press", "voltWaveBias1.Value" for a value of a
        /// value object).
        /// </summary>
        public string prtType { get; set; } = "";

        public string OriginalValue { get; set; } = "";

        public string ModifyValue { get; set; } = "";
    }
}
