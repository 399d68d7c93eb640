using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One step of a 9S step file.
    /// </summary>
    public class StepItem9
    {
    }
}
