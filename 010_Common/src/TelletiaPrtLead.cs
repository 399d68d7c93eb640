/*
 * Holds six text settings, each starting as an empty string and none checked or parsed here.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtLead.
    /// </summary>
    public class TelletiaPrtLead
    {
        public string prtLeadTempH1 { get; set; } = "";

        public string prtLeadTempH2 { get; set; } = "";

        public string prtLeadTempH3 { get; set; } = "";

        public string prtLeadTempL1 { get; set; } = "";

        public string prtLeadTempL2 { get; set; } = "";

        public string prtLeadTempL3 { get; set; } = "";
    }
}
