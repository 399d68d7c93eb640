using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeLblWholeAuxTempH.
    /// </summary>
    public class TelletiaPrtWholeLblWholeAuxTempH
    {
    }
}
