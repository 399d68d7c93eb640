using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholePanelAuxPrt.
    /// </summary>
    public class TelletiaPrtWholePanelAuxPrt
    {
    }
}
