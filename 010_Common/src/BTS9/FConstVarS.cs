using System;
using System.Collections.Generic;

namespace BTS9
{
    /// <summary>The float constants a formula uses, in the order met.</summary>
    public class FConstVarS
    {
        public List<float> m_vcConst = new List<float>();
    }
}
