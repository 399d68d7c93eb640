using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCDChg.
    /// </summary>
    public class TelletiaPrtCCDChg
    {
        public TelletiaVoltSectionPrt dchgVoltDescend1 { get; set; }

        public TelletiaVoltSectionPrt dchgVoltDescend2 { get; set; }

        public TelletiaVoltSectionPrt dchgVoltDescend3 { get; set; }

        public string P2Press { get; set; } = "";

        public string prtCurrAbs { get; set; } = "";

        public string prtCurrPercent { get; set; } = "";

        public string PrtCurrSafe { get; set; } = "";

        public string prtVoltL { get; set; } = "";

        public string prtVoltRise { get; set; } = "";

        public string T4Temp { get; set; } = "";

        public ErrorCount VoltRiseErrCount { get; set; }

        public TelletiaWaveSectionPrt voltWaveBias1 { get; set; }

        public TelletiaWaveSectionPrt voltWaveBias2 { get; set; }

        public TelletiaWaveSectionPrt voltWaveBias3 { get; set; }
    }
}
