using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeGroupSaveBefore.
    /// </summary>
    public class TelletiaPrtWholeGroupSaveBefore
    {
    }
}
