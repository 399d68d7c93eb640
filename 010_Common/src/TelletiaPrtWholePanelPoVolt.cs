using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholePanelPoVolt.
    /// </summary>
    public class TelletiaPrtWholePanelPoVolt
    {
    }
}
