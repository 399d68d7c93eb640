using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChgGroupPanelCycleIR.
    /// </summary>
    public class TelletiaPrtCCCVChgGroupPanelCycleIR
    {
    }
}
