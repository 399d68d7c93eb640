using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A 9S step file (.xmlx): header, global protection and record, variables, and its steps.
    /// </summary>
    public class Step9
    {
    }
}
