using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChgGroupCVChgCurrPrt.
    /// </summary>
    public class TelletiaPrtCCCVChgGroupCVChgCurrPrt
    {
    }
}
