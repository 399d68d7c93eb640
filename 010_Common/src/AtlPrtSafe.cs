using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtSafe.
    /// </summary>
    public class AtlPrtSafe
    {
        public string fireTempH { get; set; } = "";

        public string fireTempH2 { get; set; } = "";

        public string fireTempL { get; set; } = "";

        public string fireTempL2 { get; set; } = "";

        public SecondGroupFP1 FP1 { get; set; } = new SecondGroupFP1();

        public SecondGroupFP1 FP2 { get; set; } = new SecondGroupFP1();

        public SecondGroupFP3 FP3 { get; set; } = new SecondGroupFP3();

        public SecondGroupFP4 FP4 { get; set; } = new SecondGroupFP4();

        public SecondGroupFP4 FP5 { get; set; } = new SecondGroupFP4();

        public SecondGroupFT1 FTD1 { get; set; } = new SecondGroupFT1();

        public SecondGroupFT1 FTD2 { get; set; } = new SecondGroupFT1();

        public SecondGroupFT3 FTD3 { get; set; } = new SecondGroupFT3();

        public SecondGroupFT4 FTD4 { get; set; } = new SecondGroupFT4();

        public SecondGroupFT4 FTD5 { get; set; } = new SecondGroupFT4();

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

        public List<ConditionStep> ListN2Group { get; set; } = new List<ConditionStep>();

        public string P1 { get; set; } = "";

        public string P2 { get; set; } = "";

        public string prtCCDCDVInterval { get; set; } = "";

        public string prtCCDCDVValue { get; set; } = "";

        public string S1 { get; set; } = "";

        public string T1 { get; set; } = "";

        public string T2 { get; set; } = "";

        public string T3 { get; set; } = "";

        public string T4 { get; set; } = "";

        public string V1 { get; set; } = "";

        public string V2 { get; set; } = "";

        public string V3_1 { get; set; } = "";

        public string V3_2 { get; set; } = "";

        public string V3_3 { get; set; } = "";

        public AtlPrtSafeV4 V4 { get; set; } = new AtlPrtSafeV4();

        public string V5 { get; set; } = "";

        public string V6 { get; set; } = "";

        public string V7 { get; set; } = "";
    }
}
