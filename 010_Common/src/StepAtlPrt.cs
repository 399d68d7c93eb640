using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// ATL protection settings of a step file: the sections by step type.
    /// </summary>
    public class StepAtlPrt
    {
        public StepAtlPrtItem Atl { get; set; } = new StepAtlPrtItem();

        /// <summary>
        /// Adds to list each protection value that differs between this setting (the original) and
        /// other (the modified one).
        /// </summary>
        public void FindDifference(StepAtlPrt other, ref List<ChangeInfoPrt> list)
        {
            Atl.FindDifference(other == null ? null : other.Atl, ref list);
        }

        /// <summary>
        /// The procedure types (flows) a step file may be used for.
        /// </summary>
        public List<string> ListFlow { get; set; } = new List<string>();
    }
}
