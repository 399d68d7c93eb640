using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeLblWholeUnitAuxTempL.
    /// </summary>
    public class TelletiaPrtWholeLblWholeUnitAuxTempL
    {
    }
}
