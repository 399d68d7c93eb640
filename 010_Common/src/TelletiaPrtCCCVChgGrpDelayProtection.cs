using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChgGrpDelayProtection.
    /// </summary>
    public class TelletiaPrtCCCVChgGrpDelayProtection
    {
    }
}
