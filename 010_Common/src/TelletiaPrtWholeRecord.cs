using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The record conditions of a step's protection: main channel record time, voltage and current
    /// steps, the aux channel's own time, voltage and temperature steps, and whether the aux channels
    /// record as the main channel does ("1").
    /// </summary>
    public class TelletiaPrtWholeRecord
    {
        public string recordTime { get; set; } = "";

        public string recordVolt { get; set; } = "";

        public string recordCurr { get; set; } = "";

        public string auxRecordTime { get; set; } = "";

        public string auxRecordVolt { get; set; } = "";

        public string auxRecordTemp { get; set; } = "";

        public string asMainChl { get; set; } = "";
    }
}
