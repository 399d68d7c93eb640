using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholePanelCurrPrt.
    /// </summary>
    public class TelletiaPrtWholePanelCurrPrt
    {
    }
}
