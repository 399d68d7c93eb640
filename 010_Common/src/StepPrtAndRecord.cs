using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: StepPrtAndRecord.
    /// </summary>
    public class StepPrtAndRecord
    {
    }
}
