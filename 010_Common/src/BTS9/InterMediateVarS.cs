using System;
using System.Collections.Generic;

namespace BTS9
{
    /// <summary>The intermediate results of a formula ("#1", "#2" ...).</summary>
    public class InterMediateVarS
    {
        public List<string> m_vcVarName = new List<string>();
    }
}
