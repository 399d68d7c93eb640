using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// An adapter (external device) bound to a device.
    /// </summary>
    public class AdapterInfo
    {
    }
}
