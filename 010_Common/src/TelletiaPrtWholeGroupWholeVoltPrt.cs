using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeGroupWholeVoltPrt.
    /// </summary>
    public class TelletiaPrtWholeGroupWholeVoltPrt
    {
    }
}
