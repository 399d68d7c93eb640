using System;
using System.Collections.Generic;

namespace BTS9
{
    /// <summary>The messages a formula reads from the previous or next step's data; none here.</summary>
    public class MsgSubPackTS
    {
        public List<string> m_vcMsg = new List<string>();
    }
}
