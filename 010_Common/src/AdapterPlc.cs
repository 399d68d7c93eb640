using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// An external PLC adapter.
    /// </summary>
    public class AdapterPlc
    {
    }
}
