using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: ControlStepBinSmbus.
    /// </summary>
    public class ControlStepBinSmbus
    {
    }
}
