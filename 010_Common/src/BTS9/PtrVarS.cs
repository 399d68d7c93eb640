using System;
using System.Collections.Generic;

namespace BTS9
{
    /// <summary>The variables a formula writes (the left side of "="), by name.</summary>
    public class PtrVarS
    {
        public List<string> m_vcVarName = new List<string>();
    }
}
