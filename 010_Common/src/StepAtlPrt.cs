using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// ATL protection settings of a step file.
    /// </summary>
    public class StepAtlPrt
    {
    }
}
