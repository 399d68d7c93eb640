using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtSafe.
    /// </summary>
    public class TelletiaPrtSafe
    {
        public string auxPrtTempLowerFree { get; set; } = "";

        public string auxPrtTempUpperFree { get; set; } = "";

        public string auxPrtVoltLowerFree { get; set; } = "";

        public string auxPrtVoltUpperFree { get; set; } = "";

        public string fireTempH { get; set; } = "";

        public string fireTempH2 { get; set; } = "";

        public string fireTempL { get; set; } = "";

        public string fireTempL2 { get; set; } = "";

        public string FP1 { get; set; } = "";

        public string FP2 { get; set; } = "";

        public string FP3 { get; set; } = "";

        public string FP4 { get; set; } = "";

        public string FP5 { get; set; } = "";

        public string FreeTempDrop { get; set; } = "";

        public string FreeTempRise { get; set; } = "";

        public string FTD1 { get; set; } = "";

        public string FTD2 { get; set; } = "";

        public string FTD3 { get; set; } = "";

        public string FTD4 { get; set; } = "";

        public string FTD5 { get; set; } = "";

        public string FTL1 { get; set; } = "";

        public string FTL2 { get; set; } = "";

        public string FTL3 { get; set; } = "";

        public string FTL4 { get; set; } = "";

        public string FTL5 { get; set; } = "";

        public string FTR1 { get; set; } = "";

        public string FTR2 { get; set; } = "";

        public string FTR3 { get; set; } = "";

        public string FTR4 { get; set; } = "";

        public string FTR5 { get; set; } = "";

        public string FTU1 { get; set; } = "";

        public string FTU2 { get; set; } = "";

        public string FTU3 { get; set; } = "";

        public string FTU4 { get; set; } = "";

        public string FTU5 { get; set; } = "";

        public List<string> ListN2Group { get; set; } = new List<string>();

        public string P1 { get; set; } = "";

        public bool P2 { get; set; }

        public string prtCCDCDVInterval { get; set; } = "";

        public string prtCCDCDVValue { get; set; } = "";

        public string PrtVoltDropTime { get; set; } = "";

        public string prtVoltDropValue { get; set; } = "";

        public string prtVoltLowerFree { get; set; } = "";

        public string prtVoltUpperFree { get; set; } = "";

        public string S1 { get; set; } = "";

        public string SecondPrtAuxTempH { get; set; } = "";

        public string T1 { get; set; } = "";

        public string T2 { get; set; } = "";

        public string T3 { get; set; } = "";

        public bool T4 { get; set; }

        public string TempChangeChlCount { get; set; } = "";

        public string TempChangeTime { get; set; } = "";

        public string V1 { get; set; } = "";

        public string V2 { get; set; } = "";

        public bool V3_1 { get; set; }

        public bool V4 { get; set; }

        public string V5 { get; set; } = "";

        public string V6 { get; set; } = "";

        public string V7 { get; set; } = "";
    }
}
