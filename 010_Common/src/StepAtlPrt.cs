using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// ATL protection settings of a step, by step type.
    /// </summary>
    public class StepAtlPrt
    {
        public AtlPrtAtl Atl { get; set; } = new AtlPrtAtl();

        public AtlPrtCCChg CCChg { get; set; } = new AtlPrtCCChg();

        public AtlPrtCCCVChg CCCVChg { get; set; } = new AtlPrtCCCVChg();

        public AtlPrtCCDChg CCDChg { get; set; } = new AtlPrtCCDChg();

        public AtlPrtCVChg CVChg { get; set; } = new AtlPrtCVChg();

        public AtlPrtRest Rest { get; set; } = new AtlPrtRest();

        public AtlPrtSafe Safe { get; set; } = new AtlPrtSafe();

        public AtlPrtWhole Whole { get; set; } = new AtlPrtWhole();
    }
}
