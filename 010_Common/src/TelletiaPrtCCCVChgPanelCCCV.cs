using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChgPanelCCCV.
    /// </summary>
    public class TelletiaPrtCCCVChgPanelCCCV
    {
    }
}
