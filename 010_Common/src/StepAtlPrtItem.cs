using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The ATL protection of a step (StepItem.Atl, and StepAtlPrt.Atl for a whole step file), one
    /// section per step type.
    /// </summary>
    public class StepAtlPrtItem
    {
        public AtlPrtCCChg CCChg { get; set; } = new AtlPrtCCChg();

        public AtlPrtCCCVChg CCCVChg { get; set; } = new AtlPrtCCCVChg();

        public AtlPrtCCDChg CCDChg { get; set; } = new AtlPrtCCDChg();

        public AtlPrtCVChg CVChg { get; set; } = new AtlPrtCVChg();

        public AtlPrtAtlLead Lead { get; set; } = new AtlPrtAtlLead();

        public AtlPrtAtlOther Other { get; set; } = new AtlPrtAtlOther();

        public AtlPrtAtlRecord Record { get; set; } = new AtlPrtAtlRecord();

        public AtlPrtRest Rest { get; set; } = new AtlPrtRest();

        public AtlPrtSafe Safe { get; set; } = new AtlPrtSafe();

        public AtlPrtWhole Whole { get; set; } = new AtlPrtWhole();
    

        /// <summary>
        /// How many protection values are set in all sections, counted as StepTelletiaPrtItem counts its own.
        /// </summary>
        public int GetValidItemCount()
        {
            return StepTelletiaPrtItem.CountValid(CCChg) + StepTelletiaPrtItem.CountValid(CCCVChg)
                + StepTelletiaPrtItem.CountValid(CCDChg) + StepTelletiaPrtItem.CountValid(CVChg)
                + StepTelletiaPrtItem.CountValid(Lead) + StepTelletiaPrtItem.CountValid(Other)
                + StepTelletiaPrtItem.CountValid(Record) + StepTelletiaPrtItem.CountValid(Rest)
                + StepTelletiaPrtItem.CountValid(Safe) + StepTelletiaPrtItem.CountValid(Whole);
        }
    }
}
