using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeTxtWholeAuxTempL.
    /// </summary>
    public class TelletiaPrtWholeTxtWholeAuxTempL
    {
    }
}
