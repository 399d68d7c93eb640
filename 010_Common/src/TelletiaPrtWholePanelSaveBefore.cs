using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholePanelSaveBefore.
    /// </summary>
    public class TelletiaPrtWholePanelSaveBefore
    {
    }
}
