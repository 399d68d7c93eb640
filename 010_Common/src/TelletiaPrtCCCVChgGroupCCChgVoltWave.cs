using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChgGroupCCChgVoltWave.
    /// </summary>
    public class TelletiaPrtCCCVChgGroupCCChgVoltWave
    {
    }
}
