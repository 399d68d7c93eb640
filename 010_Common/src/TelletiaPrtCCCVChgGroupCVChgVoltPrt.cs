using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChgGroupCVChgVoltPrt.
    /// </summary>
    public class TelletiaPrtCCCVChgGroupCVChgVoltPrt
    {
    }
}
