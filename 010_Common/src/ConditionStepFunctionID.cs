using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: ConditionStepFunctionID.
    /// </summary>
    public class ConditionStepFunctionID
    {
    }
}
