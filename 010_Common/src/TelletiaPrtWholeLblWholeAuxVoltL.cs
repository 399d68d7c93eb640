using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeLblWholeAuxVoltL.
    /// </summary>
    public class TelletiaPrtWholeLblWholeAuxVoltL
    {
    }
}
