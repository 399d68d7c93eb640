using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtl.
    /// </summary>
    public class AtlPrtAtl
    {
        public AtlPrtAtlCCChg CCChg { get; set; } = new AtlPrtAtlCCChg();

        public AtlPrtAtlCCCVChg CCCVChg { get; set; } = new AtlPrtAtlCCCVChg();

        public AtlPrtAtlCCDChg CCDChg { get; set; } = new AtlPrtAtlCCDChg();

        public AtlPrtAtlCVChg CVChg { get; set; } = new AtlPrtAtlCVChg();

        public AtlPrtAtlLead Lead { get; set; } = new AtlPrtAtlLead();

        public AtlPrtAtlOther Other { get; set; } = new AtlPrtAtlOther();

        public AtlPrtAtlRecord Record { get; set; } = new AtlPrtAtlRecord();

        public AtlPrtAtlRest Rest { get; set; } = new AtlPrtAtlRest();

        public AtlPrtAtlSafe Safe { get; set; } = new AtlPrtAtlSafe();

        public AtlPrtAtlWhole Whole { get; set; } = new AtlPrtAtlWhole();
    }
}
