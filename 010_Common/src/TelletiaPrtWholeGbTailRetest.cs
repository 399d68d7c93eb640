using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWholeGbTailRetest.
    /// </summary>
    public class TelletiaPrtWholeGbTailRetest
    {
    }
}
