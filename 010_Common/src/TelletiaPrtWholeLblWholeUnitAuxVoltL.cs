using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeLblWholeUnitAuxVoltL.
    /// </summary>
    public class TelletiaPrtWholeLblWholeUnitAuxVoltL
    {
    }
}
