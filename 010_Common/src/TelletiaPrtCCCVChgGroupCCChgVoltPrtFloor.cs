using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChgGroupCCChgVoltPrtFloor.
    /// </summary>
    public class TelletiaPrtCCCVChgGroupCCChgVoltPrtFloor
    {
    }
}
