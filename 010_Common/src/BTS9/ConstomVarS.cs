using System;
using System.Collections.Generic;

namespace BTS9
{
    /// <summary>The variables a formula reads, by name.</summary>
    public class ConstomVarS
    {
        public List<string> m_vcVarName = new List<string>();
    }
}
