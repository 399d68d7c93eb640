using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeLblWholeUnitAuxTempH.
    /// </summary>
    public class TelletiaPrtWholeLblWholeUnitAuxTempH
    {
    }
}
