/*
 * Holds one step file's safety settings as strings and nested group objects. Each member starts as
 * empty text or a new group, so none starts null. Clone copies the object by writing it to StepXml
 * and reading it back. The three query methods tell callers whether each safety page has anything
 * set: two count non-blank strings and one checks the expression list.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtSafe.
    /// </summary>
    public class AtlPrtSafe
    {
        /// <summary>
        /// Empty or whitespace text means unset. Only these four fire temperatures count toward
        /// GetValidItemCount.
        /// </summary>
        public string fireTempH { get; set; } = "";

        public string fireTempH2 { get; set; } = "";

        public string fireTempL { get; set; } = "";

        public string fireTempL2 { get; set; } = "";

        /// <summary>
        /// FP1 and FP2 share one group type, and FP4 and FP5 share another, but every property has
        /// its own instance.
        /// </summary>
        public SecondGroupFP1 FP1 { get; set; } = new SecondGroupFP1();

        public SecondGroupFP1 FP2 { get; set; } = new SecondGroupFP1();

        public SecondGroupFP3 FP3 { get; set; } = new SecondGroupFP3();

        public SecondGroupFP4 FP4 { get; set; } = new SecondGroupFP4();

        public SecondGroupFP4 FP5 { get; set; } = new SecondGroupFP4();

        /// <summary>
        /// The FTD, FTL, FTR and FTU sets follow one pattern: places 1 and 2 use SecondGroupFT1,
        /// place 3 uses SecondGroupFT3, and places 4 and 5 use SecondGroupFT4.
        /// </summary>
        public SecondGroupFT1 FTD1 { get; set; } = new SecondGroupFT1();

        public SecondGroupFT1 FTD2 { get; set; } = new SecondGroupFT1();

        public SecondGroupFT3 FTD3 { get; set; } = new SecondGroupFT3();

        public SecondGroupFT4 FTD4 { get; set; } = new SecondGroupFT4();

        public SecondGroupFT4 FTD5 { get; set; } = new SecondGroupFT4();

        public SecondGroupFT1 FTL1 { get; set; } = new SecondGroupFT1();

        public SecondGroupFT1 FTL2 { get; set; } = new SecondGroupFT1();

        public SecondGroupFT3 FTL3 { get; set; } = new SecondGroupFT3();

        public SecondGroupFT4 FTL4 { get; set; } = new SecondGroupFT4();

        public SecondGroupFT4 FTL5 { get; set; } = new SecondGroupFT4();

        public SecondGroupFT1 FTR1 { get; set; } = new SecondGroupFT1();

        public SecondGroupFT1 FTR2 { get; set; } = new SecondGroupFT1();

        public SecondGroupFT3 FTR3 { get; set; } = new SecondGroupFT3();

        public SecondGroupFT4 FTR4 { get; set; } = new SecondGroupFT4();

        public SecondGroupFT4 FTR5 { get; set; } = new SecondGroupFT4();

        public SecondGroupFT1 FTU1 { get; set; } = new SecondGroupFT1();

        public SecondGroupFT1 FTU2 { get; set; } = new SecondGroupFT1();

        public SecondGroupFT3 FTU3 { get; set; } = new SecondGroupFT3();

        public SecondGroupFT4 FTU4 { get; set; } = new SecondGroupFT4();

        public SecondGroupFT4 FTU5 { get; set; } = new SecondGroupFT4();

        /// <summary>
        /// Checked by HasSafeGroup. A list set to null gives false there rather than an error.
        /// </summary>
        public List<ConditionStep> ListN2Group { get; set; } = new List<ConditionStep>();

        public SecondGroupP1 P1 { get; set; } = new SecondGroupP1();

        public SecondGroupP2 P2 { get; set; } = new SecondGroupP2();

        /// <summary>
        /// This value and prtCCDCDVValue are the two values GetValidSafe2Count counts.
        /// </summary>
        public string prtCCDCDVInterval { get; set; } = "";

        public string prtCCDCDVValue { get; set; } = "";

        public SecondGroupS1 S1 { get; set; } = new SecondGroupS1();

        public SecondGroupT1 T1 { get; set; } = new SecondGroupT1();

        public SecondGroupT2 T2 { get; set; } = new SecondGroupT2();

        public SecondGroupT3 T3 { get; set; } = new SecondGroupT3();

        public SecondGroupT4 T4 { get; set; } = new SecondGroupT4();

        public SecondGroupV1 V1 { get; set; } = new SecondGroupV1();

        public SecondGroupV2 V2 { get; set; } = new SecondGroupV2();

        /// <summary>
        /// Three separate instances of one group type.
        /// </summary>
        public SecondGroupV3 V3_1 { get; set; } = new SecondGroupV3();

        public SecondGroupV3 V3_2 { get; set; } = new SecondGroupV3();

        public SecondGroupV3 V3_3 { get; set; } = new SecondGroupV3();

        public SecondGroupV4 V4 { get; set; } = new SecondGroupV4();

        public SecondGroupV5 V5 { get; set; } = new SecondGroupV5();

        public SecondGroupV6 V6 { get; set; } = new SecondGroupV6();

        public SecondGroupV7 V7 { get; set; } = new SecondGroupV7();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtSafe Clone()
        {
            // The copy holds only what StepXml writes under this element name and reads back.
            return StepXml.FromElement<AtlPrtSafe>(StepXml.ToElement("AtlPrtSafe", this));
        }
    

        /// <summary>
        /// How many values of the first safety page are set (the fire temperatures).
        /// </summary>
        public int GetValidItemCount()
        {
            int nCount = 0;
            // Example: fireTempH "60", fireTempL "   " and the other two empty give 1, because
            // whitespace counts as unset.
            foreach (string s in new string[] { fireTempH, fireTempH2, fireTempL, fireTempL2 })
            {
                if (!string.IsNullOrWhiteSpace(s))
                {
                    nCount++;
                }
            }
            return nCount;
        }

        /// <summary>
        /// How many values of the second safety page are set (the CC discharge voltage interval and value).
        /// </summary>
        public int GetValidSafe2Count()
        {
            int nCount = 0;
            // Uses the same blank rule, so the result is 0, 1 or 2.
            if (!string.IsNullOrWhiteSpace(prtCCDCDVInterval))
            {
                nCount++;
            }
            if (!string.IsNullOrWhiteSpace(prtCCDCDVValue))
            {
                nCount++;
            }
            return nCount;
        }

        /// <summary>
        /// Whether the safety group (the list of second-protection expressions) holds any entry.
        /// </summary>
        public bool HasSafeGroup()
        {
            // Only the expression list is checked. The group objects such as P1, T1 and V1 do not
            // count.
            return ListN2Group != null && ListN2Group.Count > 0;
        }

        /// <summary>
        /// None of the three query methods counts this value. Empty means unset, as for the other
        /// strings.
        /// </summary>
        public string auxPrtTempUpperFree { get; set; } = "";
    }
}
