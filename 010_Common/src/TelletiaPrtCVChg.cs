using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCVChg.
    /// </summary>
    public class TelletiaPrtCVChg
    {
        public ErrorCount CurrRiseErrCount { get; set; }

        public TelletiaWaveSectionPrt currWaveBias1 { get; set; }

        public TelletiaWaveSectionPrt currWaveBias2 { get; set; }

        public TelletiaWaveSectionPrt currWaveBias3 { get; set; }

        public List<string> ListCurrRiseSpeed { get; set; } = new List<string>();

        public string P2Press { get; set; } = "";

        public string prtCurrRise { get; set; } = "";

        public string prtCurrRisePer { get; set; } = "";

        public string PrtCurrSafe { get; set; } = "";

        public string prtVoltAbs { get; set; } = "";

        public string prtVoltPercent { get; set; } = "";

        public string T4Temp { get; set; } = "";
    }
}
