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
    }
}
