using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: FollowStepFollowType.
    /// </summary>
    public class FollowStepFollowType
    {
    }
}
