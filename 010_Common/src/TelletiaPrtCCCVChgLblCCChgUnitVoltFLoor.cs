using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChgLblCCChgUnitVoltFLoor.
    /// </summary>
    public class TelletiaPrtCCCVChgLblCCChgUnitVoltFLoor
    {
    }
}
