using System;
using System.Collections.Generic;

namespace BTS9
{
    /// <summary>The bus (GARRAVEX) switch variables a formula reads; none here.</summary>
    public class VirtualGARRAVEXSwitchVarS
    {
        public List<string> m_vcVarName = new List<string>();
    }
}
