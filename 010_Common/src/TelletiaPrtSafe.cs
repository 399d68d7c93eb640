/*
 * Gathers a step's safety protection settings into one object of plain strings, a byte counter, a
 * list and many nested group objects. Every string starts as "", and every nested group and the
 * list are created with the instance, so nothing is null until a caller assigns null. Each group
 * gets its own instance, even where several share a type, so changing one group never changes
 * another.
 */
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

        /// <summary>
        /// FP1 to FP5 and the FTD, FTL, FTR and FTU sets are public fields, not properties like
        /// most members here; code that reflects over properties only, or a serializer that skips
        /// fields, will not see them.
        /// </summary>
        public SecondGroupFP1 FP1 = new SecondGroupFP1();

        public SecondGroupFP1 FP2 = new SecondGroupFP1();

        /// <summary>
        /// Types repeat in a fixed pattern: members 1 and 2 of a set share one type, 3 has its own,
        /// and 4 and 5 share another, as in FP1/FP2, FP3, FP4/FP5.
        /// </summary>
        public SecondGroupFP3 FP3 = new SecondGroupFP3();

        public SecondGroupFP4 FP4 = new SecondGroupFP4();

        public SecondGroupFP4 FP5 = new SecondGroupFP4();

        public string FreeTempDrop { get; set; } = "";

        public string FreeTempRise { get; set; } = "";

        /// <summary>
        /// The four FT sets follow the same 1-2 / 3 / 4-5 pattern with SecondGroupFT1,
        /// SecondGroupFT3 and SecondGroupFT4.
        /// </summary>
        public SecondGroupFT1 FTD1 = new SecondGroupFT1();

        public SecondGroupFT1 FTD2 = new SecondGroupFT1();

        public SecondGroupFT3 FTD3 = new SecondGroupFT3();

        public SecondGroupFT4 FTD4 = new SecondGroupFT4();

        public SecondGroupFT4 FTD5 = new SecondGroupFT4();

        public SecondGroupFT1 FTL1 = new SecondGroupFT1();

        public SecondGroupFT1 FTL2 = new SecondGroupFT1();

        public SecondGroupFT3 FTL3 = new SecondGroupFT3();

        public SecondGroupFT4 FTL4 = new SecondGroupFT4();

        public SecondGroupFT4 FTL5 = new SecondGroupFT4();

        public SecondGroupFT1 FTR1 = new SecondGroupFT1();

        public SecondGroupFT1 FTR2 = new SecondGroupFT1();

        public SecondGroupFT3 FTR3 = new SecondGroupFT3();

        public SecondGroupFT4 FTR4 = new SecondGroupFT4();

        public SecondGroupFT4 FTR5 = new SecondGroupFT4();

        public SecondGroupFT1 FTU1 = new SecondGroupFT1();

        public SecondGroupFT1 FTU2 = new SecondGroupFT1();

        public SecondGroupFT3 FTU3 = new SecondGroupFT3();

        public SecondGroupFT4 FTU4 = new SecondGroupFT4();

        public SecondGroupFT4 FTU5 = new SecondGroupFT4();

        /// <summary>
        /// Starts as an empty list, not null, so callers can add ConditionStep entries or iterate
        /// it at once; the setter lets a whole list be swapped in.
        /// </summary>
        public List<ConditionStep> ListN2Group { get; set; } = new List<ConditionStep>();

        public SecondGroupP1 P1 { get; set; } = new SecondGroupP1();

        public SecondGroupP2 P2 { get; set; } = new SecondGroupP2();

        public string prtCCDCDVInterval { get; set; } = "";

        public string prtCCDCDVValue { get; set; } = "";

        public string PrtVoltDropTime { get; set; } = "";

        public string prtVoltDropValue { get; set; } = "";

        public string prtVoltLowerFree { get; set; } = "";

        public string prtVoltUpperFree { get; set; } = "";

        public SecondGroupS1 S1 { get; set; } = new SecondGroupS1();

        /// <summary>
        /// The property is named SecondPrtAuxTempH while its type is SecondPrtAuxTempUpper; any
        /// lookup by name needs the property name.
        /// </summary>
        public SecondPrtAuxTempUpper SecondPrtAuxTempH { get; set; } = new SecondPrtAuxTempUpper();

        public SecondGroupT1 T1 { get; set; } = new SecondGroupT1();

        public SecondGroupT2 T2 { get; set; } = new SecondGroupT2();

        public SecondGroupT3 T3 { get; set; } = new SecondGroupT3();

        public SecondGroupT4 T4 { get; set; } = new SecondGroupT4();

        /// <summary>
        /// The only numeric member; as a byte it holds 0 to 255 and starts at 0.
        /// </summary>
        public byte TempChangeChlCount { get; set; }

        public string TempChangeTime { get; set; } = "";

        public SecondGroupV1 V1 { get; set; } = new SecondGroupV1();

        public SecondGroupV2 V2 { get; set; } = new SecondGroupV2();

        /// <summary>
        /// Three separate SecondGroupV3 instances: V3_1, V3_2 and V3_3 share a type but no state.
        /// </summary>
        public SecondGroupV3 V3_1 { get; set; } = new SecondGroupV3();

        public SecondGroupV3 V3_2 { get; set; } = new SecondGroupV3();

        public SecondGroupV3 V3_3 { get; set; } = new SecondGroupV3();

        public SecondGroupV4 V4 { get; set; } = new SecondGroupV4();

        public SecondGroupV5 V5 { get; set; } = new SecondGroupV5();

        public SecondGroupV6 V6 { get; set; } = new SecondGroupV6();

        public SecondGroupV7 V7 { get; set; } = new SecondGroupV7();
    

        /// <summary>
        /// The free voltage rise protection value (text, as the other values).
        /// </summary>
        public string FreeVoltRise { get; set; } = "";

        /// <summary>
        /// The free voltage drop protection value (text, as the other values).
        /// </summary>
        public string FreeVoltDrop { get; set; } = "";
    }
}
