using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A cut-off value of a step: what it compares, the value, and what the step does when it is reached.
    /// </summary>
    public class CutoffValueItem
    {
        public string Actionn { get; set; } = "";

        public string Delay { get; set; } = "";

        public string ExtraAction { get; set; } = "";

        public string Operator { get; set; } = "";

        public string OtherVar { get; set; } = "";

        public string SysUnit { get; set; } = "";

        public string T { get; set; } = "";

        public string Value { get; set; } = "";

        public string ValueStr { get; set; } = "";

        public enum Action
        {
            NULL = 0,
            BREAK_GO_NEXT = 1,
            Next = 2,
            StopRecorderAndNextStep = 3,
        }

        public enum Type
        {
            CAP = 0,
            CURR = 1,
            TIME = 2,
            VOLT = 3,
            XXXXX = 4,
            time = 5,
            volt = 6,
        }
    }
}
