using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The protections and record conditions of one 9S step (text in base units; "" not set).
    /// Fields, as the step list fills them by reference.
    /// </summary>
    public class StepItem9Prt
    {
        public string PrtCapH = "";
        public string PrtCurrH = "";
        public string PrtCurrL = "";
        public string PrtEngH = "";
        public string PrtSingleVoltH = "";
        public string PrtSingleVoltL = "";
        public string PrtTempH = "";
        public string PrtTempL = "";
        public string PrtVoltH = "";
        public string PrtVoltL = "";
        public string RecordCurr = "";
        public string RecordTime = "";
        public string RecordVolt = "";
    }
}
