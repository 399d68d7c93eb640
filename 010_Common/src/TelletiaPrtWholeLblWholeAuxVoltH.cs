using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeLblWholeAuxVoltH.
    /// </summary>
    public class TelletiaPrtWholeLblWholeAuxVoltH
    {
    }
}
