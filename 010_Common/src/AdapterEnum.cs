using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Enumerations of the external adapter settings and their texts.
    /// </summary>
    public class AdapterEnum
    {
    }
}
