using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChgTxtCCChgVoltPrtFloor.
    /// </summary>
    public class TelletiaPrtCCCVChgTxtCCChgVoltPrtFloor
    {
    }
}
