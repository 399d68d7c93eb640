using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeTxtWholeAuxVoltH.
    /// </summary>
    public class TelletiaPrtWholeTxtWholeAuxVoltH
    {
    }
}
