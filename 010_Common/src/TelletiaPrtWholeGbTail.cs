using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeGbTail.
    /// </summary>
    public class TelletiaPrtWholeGbTail
    {
    }
}
