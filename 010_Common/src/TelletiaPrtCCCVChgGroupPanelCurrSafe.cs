using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChgGroupPanelCurrSafe.
    /// </summary>
    public class TelletiaPrtCCCVChgGroupPanelCurrSafe
    {
    }
}
