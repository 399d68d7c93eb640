using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeLblWholeAuxTempL.
    /// </summary>
    public class TelletiaPrtWholeLblWholeAuxTempL
    {
    }
}
