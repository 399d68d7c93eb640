using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChgGroupCCChgVoltPrt.
    /// </summary>
    public class TelletiaPrtCCCVChgGroupCCChgVoltPrt
    {
    }
}
