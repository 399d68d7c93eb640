using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChgGroupCVChgCurrWave.
    /// </summary>
    public class TelletiaPrtCCCVChgGroupCVChgCurrWave
    {
    }
}
