using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeLblWholeUnitAuxVoltH.
    /// </summary>
    public class TelletiaPrtWholeLblWholeUnitAuxVoltH
    {
    }
}
