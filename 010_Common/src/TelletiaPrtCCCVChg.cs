using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChg.
    /// </summary>
    public class TelletiaPrtCCCVChg
    {
        public string chg_time { get; set; } = "";

        public TelletiaVoltSectionPrt chgVoltRiseSpeed1 { get; set; }

        public TelletiaVoltSectionPrt chgVoltRiseSpeed2 { get; set; }

        public TelletiaVoltSectionPrt chgVoltRiseSpeed3 { get; set; }

        public ErrorCount CurrRiseErrCount { get; set; }

        public TelletiaWaveSectionPrt currWaveBias1 { get; set; }

        public TelletiaWaveSectionPrt currWaveBias2 { get; set; }

        public TelletiaWaveSectionPrt currWaveBias3 { get; set; }

        public byte OpenNeedleBedWhenVoltChange { get; set; }

        public string P2Press { get; set; } = "";

        public string prtCurrAbs { get; set; } = "";

        public string prtCurrPercent { get; set; } = "";

        public string prtCurrRise { get; set; } = "";

        public string PrtCurrSafe { get; set; } = "";

        public string prtTelletiaVoltH { get; set; } = "";

        public string prtTelletiaVoltL { get; set; } = "";

        public string prtVoltAbs { get; set; } = "";

        public string prtVoltDrop { get; set; } = "";

        public string prtVoltPercent { get; set; } = "";

        public string T4Temp { get; set; } = "";

        public string VoltChange { get; set; } = "";

        public ErrorCount VoltDropErrCount { get; set; }

        public TelletiaWaveSectionPrt voltWaveBias1 { get; set; }

        public TelletiaWaveSectionPrt voltWaveBias2 { get; set; }

        public TelletiaWaveSectionPrt voltWaveBias3 { get; set; }
    }
}
