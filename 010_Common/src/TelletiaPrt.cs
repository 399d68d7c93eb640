using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrt.
    /// </summary>
    public class TelletiaPrt
    {
        public TelletiaPrtCCChg CCChg { get; set; }

        public TelletiaPrtCCCVChg CCCVChg { get; set; }

        public TelletiaPrtCCDChg CCDChg { get; set; }

        public TelletiaPrtCVChg CVChg { get; set; }

        public TelletiaPrtLead Lead { get; set; }

        public TelletiaPrtRest Rest { get; set; }

        public string Safe { get; set; } = "";

        public TelletiaPrtWhole Whole { get; set; }
    }
}
