using System;
using System.Collections.Generic;

namespace BTS9
{
    /// <summary>The bus (DBC) switch variables a formula reads; none here.</summary>
    public class VirtualDBCSwitchVarS
    {
        public List<string> m_vcVarName = new List<string>();
    }
}
