using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtl.
    /// </summary>
    public class AtlPrtAtl
    {
        public AtlPrtAtlCCChg CCChg { get; set; }

        public AtlPrtAtlCCCVChg CCCVChg { get; set; }

        public AtlPrtAtlCCDChg CCDChg { get; set; }

        public AtlPrtAtlCVChg CVChg { get; set; }

        public AtlPrtAtlLead Lead { get; set; }

        public AtlPrtAtlOther Other { get; set; }

        public AtlPrtAtlRecord Record { get; set; }

        public AtlPrtAtlRest Rest { get; set; }

        public AtlPrtAtlSafe Safe { get; set; }

        public AtlPrtAtlWhole Whole { get; set; }
    }
}
