using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SlopeStepType.
    /// </summary>
    public class SlopeStepType
    {
    }
}
