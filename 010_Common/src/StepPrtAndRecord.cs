/*
 * Holds protection and record limits as text properties, each starting as an empty string so an
 * unset value is never null; it has no behaviour of its own.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: StepPrtAndRecord.
    /// </summary>
    public class StepPrtAndRecord
    {
        public string PrtCapH { get; set; } = "";

        public string PrtCurrH { get; set; } = "";

        public string PrtCurrL { get; set; } = "";

        public string PrtEngH { get; set; } = "";

        public string PrtSingleVoltH { get; set; } = "";

        public string PrtSingleVoltL { get; set; } = "";

        public string PrtTempH { get; set; } = "";

        public string PrtTempL { get; set; } = "";

        public string PrtVoltH { get; set; } = "";

        public string PrtVoltL { get; set; } = "";

        public string RecordCurr { get; set; } = "";

        public string RecordTime { get; set; } = "";

        public string RecordVolt { get; set; } = "";
    }
}
