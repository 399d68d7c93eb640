using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChgGroupCCChgVoltRise.
    /// </summary>
    public class TelletiaPrtCCCVChgGroupCCChgVoltRise
    {
    }
}
