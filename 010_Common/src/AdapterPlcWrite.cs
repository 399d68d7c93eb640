using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The write messages of an external PLC (specified protocol).
    /// </summary>
    public class AdapterPlcWrite
    {
        public List<WriteSpecifyMsg> ListSpecifyMsg { get; set; } = new List<WriteSpecifyMsg>();
    }
}
