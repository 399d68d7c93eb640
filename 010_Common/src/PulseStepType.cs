using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: PulseStepType.
    /// </summary>
    public class PulseStepType
    {
    }
}
