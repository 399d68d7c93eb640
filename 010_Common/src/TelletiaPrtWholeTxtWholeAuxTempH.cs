using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeTxtWholeAuxTempH.
    /// </summary>
    public class TelletiaPrtWholeTxtWholeAuxTempH
    {
    }
}
