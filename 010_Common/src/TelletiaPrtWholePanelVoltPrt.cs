using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholePanelVoltPrt.
    /// </summary>
    public class TelletiaPrtWholePanelVoltPrt
    {
    }
}
