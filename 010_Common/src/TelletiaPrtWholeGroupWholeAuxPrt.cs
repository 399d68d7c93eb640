using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeGroupWholeAuxPrt.
    /// </summary>
    public class TelletiaPrtWholeGroupWholeAuxPrt
    {
    }
}
