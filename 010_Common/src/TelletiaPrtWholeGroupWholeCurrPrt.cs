using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeGroupWholeCurrPrt.
    /// </summary>
    public class TelletiaPrtWholeGroupWholeCurrPrt
    {
    }
}
