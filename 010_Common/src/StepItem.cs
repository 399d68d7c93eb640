using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One step of a step file: type, values, limits, protection and conditions.
    /// </summary>
    public class StepItem
    {
    }
}
