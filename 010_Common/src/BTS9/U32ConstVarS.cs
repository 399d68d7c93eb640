using System;
using System.Collections.Generic;

namespace BTS9
{
    /// <summary>The unsigned constants of a date formula (dates are unsigned seconds).</summary>
    public class U32ConstVarS
    {
        public List<uint> m_vcConst = new List<uint>();
    }
}
