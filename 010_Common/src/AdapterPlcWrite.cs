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

        /// <summary>
        /// The write messages of the user-defined (custom) protocol.
        /// </summary>
        public List<WriteCustomMsg> ListCustomMsg { get; set; } = new List<WriteCustomMsg>();
    }
}
