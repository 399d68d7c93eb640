using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeTxtWholeAuxVoltL.
    /// </summary>
    public class TelletiaPrtWholeTxtWholeAuxVoltL
    {
    }
}
