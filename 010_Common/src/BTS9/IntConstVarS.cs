using System;
using System.Collections.Generic;

namespace BTS9
{
    /// <summary>The whole-number constants a formula uses.</summary>
    public class IntConstVarS
    {
        public List<int> m_vcConst = new List<int>();
    }
}
