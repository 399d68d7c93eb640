using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// ATL protection settings of a step, by step type.
    /// </summary>
    public class StepAtlPrt
    {
        public AtlPrtCCChg CCChg { get; set; }

        public AtlPrtCCCVChg CCCVChg { get; set; }

        public AtlPrtCCDChg CCDChg { get; set; }

        public AtlPrtCVChg CVChg { get; set; }

        public AtlPrtRest Rest { get; set; }

        public AtlPrtSafe Safe { get; set; }

        public AtlPrtWhole Whole { get; set; }
    }
}
