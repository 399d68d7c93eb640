using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The protection and record settings of a step.
    /// </summary>
    public class StepPrtItem
    {
    }
}
